// Stand-in for the app's backend (not to be had here): writes the small one-page PDF files that the
// stand-in server serves as statements and forms, from the store's data; stubs/Xamarin.iOS compiles
// it too, for the files its PDF context writes.
using System.Collections.Generic;
using System.Text;

namespace PrisaLix.Stubs.Server
{
    static class Pdf
    {
        /// <summary>A one-page PDF with a title and lines of text in Helvetica.</summary>
        public static byte[] Page(string title, IEnumerable<string> lines)
        {
            var text = new StringBuilder($"BT /F1 18 Tf 56 770 Td ({Escape(title)}) Tj /F1 11 Tf 16 TL 0 -14 Td");
            foreach (var line in lines)
            {
                text.Append($" ({Escape(line)}) '");
            }
            text.Append(" ET");

            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                $"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
            };

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append($"{offset:D10} 00000 n \n");
            }
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        // Text is kept to printable ASCII so that character counts are byte offsets.
        private static string Escape(string value)
        {
            var result = new StringBuilder();
            foreach (var c in value ?? "")
            {
                if (c == '(' || c == ')' || c == '\\')
                {
                    result.Append('\\');
                }
                result.Append(c >= ' ' && c <= '~' ? c : '?');
            }
            return result.ToString();
        }
    }
}
