// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: printing. A markup print formatter holds
// HTML; a page renderer, once its printable rectangle is set (by key-value coding, "PrintableRect"),
// draws its formatters' text (tags left out, a line a block) on one page of the current PDF context.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIPrintFormatter : NSObject
    {
    }

    public class UIMarkupTextPrintFormatter : UIPrintFormatter
    {
        public UIMarkupTextPrintFormatter(string markupText)
        {
            MarkupText = markupText;
        }

        public string MarkupText { get; set; }
    }

    public class UIPrintPageRenderer : NSObject
    {
        readonly List<UIPrintFormatter> _formatters = new List<UIPrintFormatter>();

        public nint NumberOfPages => _formatters.Count > 0 && ValueForKey(new NSString("PrintableRect")) is NSValue rect && rect.CGRectValue.Height > 0 ? 1 : 0;

        public void AddPrintFormatter(UIPrintFormatter formatter, nint startingAtPageAtIndex)
        {
            _formatters.Add(formatter);
        }

        public void DrawPage(nint index, CGRect printableRect)
        {
            foreach (var formatter in _formatters.OfType<UIMarkupTextPrintFormatter>())
            {
                var text = Regex.Replace(formatter.MarkupText ?? "", @"(?is)<!--.*?-->|<(style|script|head)\b.*?</\1>", "");
                text = Regex.Replace(Regex.Replace(text, @"(?i)<br\s*/?>|</(p|div|tr|li|h\d|table)>", "\n"), "<[^>]*>", " ");
                UIGraphics.DrawPdfLines(text.Split('\n').Select(line => Regex.Replace(WebUtility.HtmlDecode(line), @"\s+", " ").Trim()).Where(line => line.Length > 0));
            }
        }
    }
}
