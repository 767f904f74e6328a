using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Services;
using Microsoft.AppCenter.Analytics;
using MvvmCross;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Shared base for mediators: wraps service calls with analytics and exception handling, and
    /// publishes messages through a lazily created messenger.
    /// </summary>
    public class BaseMediator
    {
        /// <summary>
        /// Logging instance
        /// </summary>
        protected readonly IMvxLog Log;

        private IMvxMessenger _messenger;
        private List<MvxSubscriptionToken> _subscriptionTokens;

        public IMvxLanguageBinder LocalizedTextSource { get; }       

        /// <summary>
        /// Messenger service
        /// </summary>
        protected IMvxMessenger Messenger
        {
            get
            {
                // Resolved on first use from the application's shared messenger, so subscribers
                // elsewhere in the app see these messages.
                if (_messenger == null) _messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

                return _messenger;
            }
        }

        /// <summary>
        /// Subscribed subscription tokens
        /// </summary>
        protected List<MvxSubscriptionToken> SubscriptionTokens
        {
            get
            {
                if (_subscriptionTokens == null) _subscriptionTokens = new List<MvxSubscriptionToken>();

                return _subscriptionTokens;
            }
        }

        /// <summary>
        /// Initialize a new instance of the <c>BaseMediator</c> class.
        /// </summary>
        /// <param name="logProvider">The <c>IMvxLogProvider</c> implementation that will provide logging.</param>
        public BaseMediator(IMvxLogProvider logProvider)
        {
            // Log is readonly, so this can only run in a constructor; logProvider must not be null
            // or this throws.
            if (Log == null) Log = logProvider.GetLogFor(GetType());
        }

        /// <summary>
        /// Initialize a new instance of the <c>BaseMediator</c> class with the registered log provider.
        /// </summary>
        public BaseMediator() : this(Mvx.IoCProvider.Resolve<IMvxLogProvider>())
        {
        }

        /// <summary>
        /// The app's data store, resolved from the IoC container on each use.
        /// </summary>
        protected static IDataStore DataStore => Mvx.IoCProvider.Resolve<IDataStore>();

        /// <summary>
        /// The app-wide messenger, so that messages published by one mediator reach the others.
        /// </summary>
        protected static IMvxMessenger MvxMessenger => Mvx.IoCProvider.Resolve<IMvxMessenger>();

        /// <summary>
        /// Runs a service call through <see cref="HandleResponse{TResponse}"/>.
        /// </summary>
        protected Task<TResponse> RequestHandler<TResponse>(Func<Task<TResponse>> func, [CallerMemberName]string callerName = null)
        {
            return HandleResponse(func, callerName: callerName);
        }

        /// <summary>
        /// Runs a service call without a result through <see cref="HandleResponse"/>.
        /// </summary>
        protected Task RequestHandler(Func<Task> func, [CallerMemberName]string callerName = null)
        {
            return HandleResponse(func, callerName: callerName);
        }

        /// <summary>
        /// Runs a call on the profile service through <see cref="HandleResponse{TResponse}"/>.
        /// </summary>
        protected Task<TResponse> RequestHandler<TResponse>(Func<IProfileService, Task<TResponse>> func, [CallerMemberName]string callerName = null)
        {
            return HandleResponse(() => func(Mvx.IoCProvider.Resolve<IProfileService>()), callerName: callerName);
        }

        /// <summary>
        /// Runs a call without a result on the profile service through <see cref="HandleResponse"/>.
        /// </summary>
        protected Task RequestHandler(Func<IProfileService, Task> func, [CallerMemberName]string callerName = null)
        {
            return HandleResponse(() => func(Mvx.IoCProvider.Resolve<IProfileService>()), callerName: callerName);
        }

        /// <summary>
        /// Returns the value cached in the data store under <paramref name="key"/>, or runs
        /// <paramref name="func"/> and caches its result when there is none or <paramref name="force"/> is set.
        /// </summary>
        protected Task<TResponse> RequestCached<TResponse>(Func<Task<TResponse>> func, string key, bool force = false)
        {
            return DataStore.GetOrCreateAsync(key, func, force);
        }

        /// <summary>
        /// Caches <paramref name="value"/> in the data store under <paramref name="key"/>; an entry
        /// already there is kept unless <paramref name="force"/> is set.
        /// </summary>
        protected Task SaveObject<TValue>(Constants.ObjectKey key, TValue value, bool force = false)
        {
            return DataStore.GetOrCreateAsync(key.ToString(), () => Task.FromResult(value), force);
        }

        /// <summary>
        /// Handle the servcie result
        /// </summary>
        /// <typeparam name="TResponse">The type of result to handle</typeparam>
        /// <param name="func">The function to process</param>
        /// <param name="exceptionFunc">The function to process when exception occurs</param>
        /// <param name="callerName">The name of the caller method</param>
        protected async Task<TResponse> HandleResponse<TResponse>(Func<Task<TResponse>> func, Func<Exception, string, TResponse> exceptionFunc = null, [CallerMemberName]string callerName = null)
        {
            // Tracked before the call runs, so failed calls are counted too; callerName is filled
            // by the compiler with the calling member name.
            Analytics.TrackEvent(callerName);
            var responseVal = default(TResponse);

            try
            {
                responseVal = await func();
            }
            catch (Exception ex)
            {
                //If external function exists process
                if (exceptionFunc != null)
                {
                    // A supplied handler replaces standard logging entirely; its return value
                    // becomes the result.
                    responseVal = exceptionFunc(ex, callerName);
                    return responseVal;
                }

                //If no external function log exception in standard way
                LogException(ex, callerName);
                // Without a handler the caller gets default(TResponse), e.g. null for reference
                // types, and must treat that as failure.
                responseVal = default;
            }

            return responseVal;
        }

        /// <summary>
        /// Handle the servcie result
        /// </summary>
        /// <param name="func">The function to process</param>
        /// <param name="exceptionFunc">The function to process when exception occurs</param>
        /// <param name="callerName">The name of the caller method</param>
        protected async Task HandleResponse(Func<Task> func, Action<Exception, string> exceptionFunc = null, [CallerMemberName]string callerName = null)
        {
            Analytics.TrackEvent(callerName);

            try
            {
                await func();
            }
            catch (Exception ex)
            {
                //If external function exists process
                if (exceptionFunc != null)
                {
                    // A supplied handler replaces standard logging; the exception is swallowed
                    // either way.
                    exceptionFunc(ex, callerName);
                    return;
                }

                //If no external function log exception in standard way
                LogException(ex, callerName);
            }
        }

        /// <summary>
        /// Log the exception
        /// </summary>
        /// <param name="ex">The <c>Exception</c> to be logged</param>
        /// <param name="callerName">The name of the caller method</param>
        protected void LogException(Exception ex, [CallerMemberName]string callerName = null)
        {
            Debug.Print("[{0}.{1}] - {2}: {3}\r\n{4}", GetType().FullName, callerName, ex.GetType().FullName, ex.Message, ex.StackTrace);

            var baseEx = ex;
            bool needsToLogError = true;

            // Unwraps only the first inner exception; any others are ignored for classification,
            // but the full exception is still sent to Utility.LogError.
            if (baseEx is AggregateException aggex)
            {
                baseEx = aggex.InnerExceptions[0];
                if (baseEx is HttpRequestException httpEx)
                {
                    // May set baseEx to null when the HTTP exception has no inner exception; the
                    // type checks below then just fail.
                    baseEx = httpEx.InnerException;
                }
            }

            if (baseEx is APIException aex)
            {
                var methodUsed = callerName;
                Debug.Print("[{0}.{1} - Error occurred, calling method: {2}\r\nHTTP Status: {3}\r\nError Code: {4}\r\nError Message: {5}", GetType().FullName, callerName, methodUsed, aex.HttpStatusCode, aex.ResponseError?.AppErrorCode, aex.ResponseError?.AppErrorMessage);
                Debug.Print($"[{GetType().FullName}.{callerName}] - StackTrace: {ex.StackTrace}");

                // 401 and 500 responses skip the extra stack trace print; every other status keeps
                // needsToLogError true.
                if (aex.HttpStatusCode != System.Net.HttpStatusCode.Unauthorized && aex.HttpStatusCode != System.Net.HttpStatusCode.InternalServerError) { }
                else needsToLogError = false;
            }

            if (needsToLogError)
                Debug.Print(ex.StackTrace);

            // Runs for every exception regardless of needsToLogError, which only controls the
            // debug stack trace.
            Log.Error(ex, $"{GetType().Name}.{callerName}");
        }

        /// <summary>
        /// Publish the message
        /// </summary>
        /// <typeparam name="TMessage">Message to publish</typeparam>
        /// <param name="message">The instance of the message</param>
        protected void PublishMessage<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            HandlePublishMessage(message);
        }

        private void HandlePublishMessage<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            // Timing covers only the synchronous Publish call, reported in whole milliseconds.
            var timer = Stopwatch.StartNew();

            Messenger.Publish(message);

            timer.Stop();
            Debug.Print("[{0}.{1}] - Published {2} in {3} ms", GetType().Name, message.GetType().Name, message.GetType().Name, timer.ElapsedMilliseconds);
        }

        /// <summary>
        /// Unsubscribe from message
        /// </summary>
        /// <param name="token">Token reference for subscription</param>
        protected void UnsubscribeMessage(MvxSubscriptionToken token)
        {
            HandleUnsubscribeMessage(token);
        }

        private void HandleUnsubscribeMessage(MvxSubscriptionToken token)
        {
            var timer = Stopwatch.StartNew();

            Messenger.Unsubscribe<MvxMessage>(token);

            timer.Stop();
            // Both placeholders print the token's type name, not the subscribed message type.
            Debug.Print("[{0}] - Unsubscribed {1} in {2} ms", token.GetType().Name, token.GetType().Name, timer.ElapsedMilliseconds);
        }
    }
}
