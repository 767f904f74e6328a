/*
 * Holds the writer a template writes into and the helpers it writes with. Generate stores the
 * writer and then runs the subclass's Execute, so helpers called before any Generate find no
 * writer and throw. WriteLiteral passes markup through unchanged, Write HTML-encodes values, and
 * WriteAttribute builds an attribute from a prefix, its parts and a suffix.
 */
using System;
using System.IO;
using System.Net;

namespace PrisaLix.Mobile.Core.PrintTemplates
{
    /// <summary>
    /// Base Class for PaymentHistoryPrintTemplate.cshtml
    /// </summary>
    public abstract class PaymentHistoryPrintTemplateBase
    {
         #region Properties
        /// <summary>
        /// Set by Generate and kept afterwards; it is null until then.
        /// </summary>
        TextWriter __razor_writer;

        #endregion

        #region Functions

        public abstract void Execute();

        /// <summary>
        /// The writer must be stored before Execute runs, since every helper reads this field.
        /// </summary>
        public void Generate(TextWriter writer)
        {
            __razor_writer = writer;
            Execute();
        }

        protected void WriteLiteral(string value)
        {
            WriteLiteralTo(__razor_writer, value);
        }

        protected static void WriteLiteralTo(TextWriter writer, string value)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            // A null literal writes nothing rather than failing.
            if (value != null)
            {
                writer.Write(value);
            }
        }

        protected void Write(object value)
        {
            WriteTo(__razor_writer, value);
        }

        protected static void WriteTo(TextWriter writer, object value)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            if (value == null)
            {
                return;
            }

            // Non-strings are encoded through ToString, so the text "<b>" becomes "&lt;b&gt;"
            // either way.
            var valueString = value as string;
            if (valueString != null)
            {
                writer.Write(WebUtility.HtmlEncode(valueString));
            }
            else
            {
                writer.Write(WebUtility.HtmlEncode(value.ToString()));
            }
        }

        /// <summary>
        /// Each value tuple holds a prefix, the value, and whether the value is a literal.
        /// </summary>
        protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
        }

        protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            // Writes the prefix, then each part's own prefix and value in array order, then the
            // suffix.
            WriteLiteralTo(writer, prefix);

            for (var i = 0; i < values.Length; i++)
            {
                var value = values[i];

                WriteLiteralTo(writer, value.Item1);

                // When Item3 is false the value is HTML-encoded.
                if (!value.Item3)
                {
                    // Encoded string parts go straight to HtmlEncode. Other values take the same
                    // path as Write, where null writes nothing.
                    var text = value.Item2 as string;

                    if (text != null)
                    {
                        writer.Write(WebUtility.HtmlEncode(text));
                    }
                    else
                    {
                        WriteTo(writer, value.Item2);
                    }
                }
                else
                {
                    // When Item3 is true the value is written raw.
                    WriteLiteralTo(writer, value.Item2?.ToString());
                }
            }

            WriteLiteralTo(writer, suffix);
        }
        #endregion
    }
}
