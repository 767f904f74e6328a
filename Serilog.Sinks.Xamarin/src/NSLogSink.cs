/*
 * Renders each Serilog event to text with the supplied formatter and writes it as a single line to
 * standard error.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace Serilog.Sinks.Xamarin
{
    internal sealed class NSLogSink : ILogEventSink
    {
        private readonly ITextFormatter _textFormatter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NSLogSink(ITextFormatter textFormatter)
        {
            _textFormatter = textFormatter;
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Emit(LogEvent logEvent)
        {
            // The device's log is standard error here; one event a line, as NSLog writes it.
            using (var writer = new StringWriter())
            {
                // A fresh writer per event keeps calls from sharing buffered text.
                _textFormatter.Format(logEvent, writer);
                // TrimEnd drops the formatter's trailing newline, so "Hi\n" becomes "Hi" plus one
                // newline, not a blank line.
                Console.Error.WriteLine(writer.ToString().TrimEnd());
            }
        }
    }
}
