namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        /// <summary>
        /// Started once, when the view is made. No part of the app sends an automated-testing
        /// request, so there is nothing to listen for.
        /// </summary>
        protected virtual void StartCheckingForAutomatedTestingRequest()
        {
        }

        /// <summary>
        /// Started once, when the view is made. No part of the app sends a safety-alert request,
        /// so there is nothing to listen for.
        /// </summary>
        protected virtual void StartCheckingForSafetyAlertRequest()
        {
        }
    }
}
