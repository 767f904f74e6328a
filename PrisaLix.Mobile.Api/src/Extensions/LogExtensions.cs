/*
 * Formats log lines for IMvxLog. The Error, InfoException and ErrorException helpers build one
 * line of [status], the text, the class name and the calling method, then pass it to the matching
 * logger method along with any exception. The response overloads wrap their text in delayed string
 * builders and pass them to one private method, which prints them between banner lines together
 * with the time the writing took.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Api.Extensions
{
    public static class LogExtensions
    {
        #region Error
        /// <summary>
        /// The compiler fills methodName with the calling member's name unless one is passed;
        /// classType must not be null, since its FullName is read.
        /// </summary>
        public static void Error(this IMvxLog logger, string status, string message, Type classType, [CallerMemberName] string methodName = null)
        {
            // Nested type names use '+', so Outer+Inner becomes Outer.Inner; Trim strips '<' and
            // '>' only from the two ends of the name.
            var log = $"[{status}] {message}, Class: {classType.FullName.Replace('+', '.').Trim(new char[] { '<', '>' })}, Method: {methodName}";
            logger.Error(log);
        }
        #endregion

        #region Info Exception
        public static void InfoException(this IMvxLog logger, Exception ex, string status, Type classType, [CallerMemberName] string methodName = null)
        {
            var log = $"[{status}] {ex.Message}, Class: {classType.FullName.Replace('+', '.').Trim(new char[] { '<', '>' })}, Method: {methodName}";
            logger.InfoException(log, ex);
        }

        public static void InfoException(this IMvxLog logger, Exception ex, string status, string message, Type classType, [CallerMemberName] string methodName = null)
        {
            // The exception message comes first, then the caller's text, as in [500] Timeout -
            // retrying, Class: ...
            var log = $"[{status}] {ex.Message} - {message}, Class: {classType.FullName.Replace('+', '.').Trim(new char[] { '<', '>' })}, Method: {methodName}";
            logger.InfoException(log, ex);
        }
        #endregion

        #region Error Exception
        public static void ErrorException(this IMvxLog logger, Exception ex, string status, Type classType, [CallerMemberName] string methodName = null)
        {
            var log = $"[{status}] {ex.Message}, Class: {classType.FullName.Replace('+', '.').Trim(new char[] { '<', '>' })}, Method: {methodName}";
            logger.ErrorException(log, ex);
        }

        public static void ErrorException(this IMvxLog logger, Exception ex, string status, string message, Type classType, [CallerMemberName] string methodName = null)
        {
            var log = $"[{status}] {ex.Message} - {message}, Class: {classType.FullName.Replace('+', '.').Trim(new char[] { '<', '>' })}, Method: {methodName}";
            logger.ErrorException(log, ex);
        }
        #endregion

        #region Debug API Request
        public static void DebugAPIRequest(this IMvxLog logger, string message, string requestType, string requestUri)
        {
            logger.Debug($"[API] Request - {message}, request-type:[{requestType}], request-uri:[{requestUri}].");
        }
        #endregion

        #region Debug API Response
        public static void DebugAPIResponse(this IMvxLog logger, string message, string requestType, string requestUri)
        {
            // The named argument selects the string overload, which logs N/A as the response.
            logger.DebugAPIResponse(message, requestType, requestUri, response: "N/A");
        }

        public static void DebugAPIResponse(this IMvxLog logger, string message, string requestType, string requestUri, string response)
        {
            logger.DebugAPIResponse(() => $"[API] Response - {message}, request-type:[{requestType}], request-uri:[{requestUri}], response:[{response}].");
        }

        public static void DebugAPIResponse(this IMvxLog logger, string message, string requestType, string requestUri, byte[] data)
        {
            // A null array logs N/A in place of its length.
            logger.DebugAPIResponse(() => $"[API] Response - {message}, request-type:[{requestType}], request-uri:[{requestUri}], data-length:[{(data == null ? "N/A" : data.Length.ToString())}].");
        }

        public static void DebugAPIResponse(this IMvxLog logger, string message, string requestType, string requestUri, Stream data)
        {
            // A null stream logs N/A; otherwise Length is read, so the stream must support it.
            logger.DebugAPIResponse(() => $"[API] Response - {message}, request-type:[{requestType}], request-uri:[{requestUri}], stream-length:[{(data == null ? "N/A" : data.Length.ToString())}].");
        }

        /// <summary>
        /// Every public response overload ends here; their lambdas run only inside task, so the
        /// text is formatted when it is printed.
        /// </summary>
        private static void DebugAPIResponse(this IMvxLog logger, params Func<string>[] messageFunctions)
        {
            void task()
            {
                // Times the writing of the banner and message lines, reported on the closing line.
                var stopwatch = Helpers.Platform.Timer.StartNew();

                logger.Debug("=================================================== API Response ===================================================");
                foreach (var messageFunction in messageFunctions)
                    logger.Debug(messageFunction());
                logger.Debug($"Log (time): [{stopwatch.ElapsedMilliseconds}ms].");
                logger.Debug("====================================================================================================================");

                stopwatch.Reset();
            }

            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // Writes the current managed thread id to debug output; task is then called directly
            // and runs on that same thread, not scheduled elsewhere.
            System.Diagnostics.Debug.WriteLine($"thread::logger.DebugAPIResponse::task::{threadId}.");
            task();
        }
        #endregion
    }
}
