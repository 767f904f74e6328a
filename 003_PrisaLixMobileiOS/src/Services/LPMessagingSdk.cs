using WelraRa.Messaging;
using UIKit;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using System.Net.Http;
using Newtonsoft.Json;
using System;
using ObjCRuntime;
using Foundation;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Receives push events from the WelraRa SDK; both handlers leave the notification
    /// untouched.
    /// </summary>
    public sealed class LPNotificationDelegate : LPMessagingSDKNotificationDelegate
    {
        #region Private Members        

        private IMvxLog _log;

        /// <summary>
        /// Logger is resolved from the MvvmCross container on first use, so building the delegate
        /// does not need the container to be ready.
        /// </summary>
        private IMvxLog Log => _log ?? (_log = Mvx.IoCProvider.Resolve<IMvxLogProvider>().GetLogFor<LPNotificationDelegate>());
        
        #endregion

        public LPNotificationDelegate()
        {
        }

        public LPNotificationDelegate(NSObjectFlag t) : base(t)
        {
        }

        protected internal LPNotificationDelegate(IntPtr handle) : base(handle)
        {
        }

        #region Handle Push Notifications

        public override void LPMessagingSDKNotificationWithDidReceivePushNotification(LPNotification notification)
        {
          
        }

        public override void LPMessagingSDKNotificationWithNotificationTapped(LPNotification notification)
        {
           
        }

        #endregion
    }

    /// <summary>
    /// Delegate for WelraRa conversation, connection, agent and satisfaction-survey events.
    /// Every override here has an empty body, so none of these events changes app state.
    /// </summary>
    public sealed class LPMessagingDelegate : LPMessagingSDKdelegate
    {
        #region Private Members

        private IMvxLog _log;

        private IMvxLog Log => _log ?? (_log = Mvx.IoCProvider.Resolve<IMvxLogProvider>().GetLogFor<LPMessagingDelegate>());

        private IHapticEngine _hapticEngine;

        /// <summary>
        /// Resolved lazily like the logger; it stays unresolved unless something reads this
        /// property.
        /// </summary>
        private IHapticEngine HapticEngine => _hapticEngine ?? (_hapticEngine = Mvx.IoCProvider.Resolve<IHapticEngine>());

        #endregion

        public LPMessagingDelegate()
        {
        }

        public LPMessagingDelegate(NSObjectFlag t) : base(t)
        {
        }

        protected internal LPMessagingDelegate(IntPtr handle) : base(handle)
        {
        }

        #region Handle Error Events
        /// <summary>
        /// Errors from the SDK are taken in here and go no further.
        /// </summary>
        public override void LPMessagingSDKError(Foundation.NSError error)
        {

        }

        public override void LPMessagingSDKAuthenticationFailed(Foundation.NSError error)
        {
            
        }

        public override void LPMessagingSDKObseleteVersion(Foundation.NSError error)
        {
            
        }
        public override void LPMessagingSDKUserDeniedPermission(LPPermissionTypes permissionType)
        {
           
        }

        /// <summary>
        /// The brand ID names which brand's token expired; nothing here renews it.
        /// </summary>
        public override void LPMessagingSDKTokenExpired(string brandID)
        {
            
        }

        public override void LPMessagingSDKHasConnectionError(string error)
        {
           
        }
        #endregion

        #region Handle Connection Events
        /// <summary>
        /// isReady reports whether the connection for the given brand can be used.
        /// </summary>
        public override void LPMessagingSDKConnectionStateChanged(bool isReady, string brandID)
        {
           
        }

        public override void LPMessagingSDKConnectionRetriesFailed(Foundation.NSError error)
        {
           

        }

        #endregion

        #region Handle Conversation Events (Conversation Ringing)
        public override void LPMessagingSDKConversationStarted(string conversationID)
        {
            
        }

        public override void LPMessagingSDKConversationEnded(string conversationID)
        {
           
        }
        #endregion

        #region Handle Agent Events
        public override void LPMessagingSDKAgentIsTypingStateChanged(bool isTyping)
        {
           
        }

        public override void LPMessagingSDKAgentDetails(LPUser agent)
        {
           
        }
        #endregion

        // This method gets called when the Conversation View Controller is Dismissed.
        public override void LPMessagingSDKConversationViewControllerDidDismiss()
        {
          
        }

        public override void LPMessagingSDKConversationCSATDismissedOnSubmittion(string conversationID)
        {
           
        }

        // This method gets called when the user dismisses the CSAT engagement.
        // Meaning, the user pressed the "Skip" button and dismissed the CSAT request.
        public override void LPMessagingSDKConversationCSATSkipped(string conversationID)
        {
          
        }

        // This method gets called when the CSAT engagement is ready to be displayed.
        public override void LPMessagingSDKConversationCSATDidLoad(string conversationID)
        {
           
        }

        // This method gets called when the CSAT engagement has been submitted.
        public override void LPMessagingSDKCSATScoreSubmissionDidFinish(string brandID, nint rating)
        {
            
        }

        /// <summary>
        /// Tells whether the brand is outside its opening hours.
        /// </summary>
        public override void LPMessagingSDKOffHoursStateChanged(bool isOffHours, string brandID) {
           
        }
    }
}
