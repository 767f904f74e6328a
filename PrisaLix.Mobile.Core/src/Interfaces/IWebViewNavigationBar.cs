using System;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The WebView navigation bar
    /// </summary>
    public interface IWebViewNavigationBar
    {
        /// <summary>
        /// Called when the WebView scrolls
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowNavigationBarOnScroll(object sender, EventArgs e);

        /// <summary>
        /// Called when the navigation bar should slide in or out
        /// </summary>
        /// <param name="shouldSlideIn">should the bar slide in</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SlideInOrOut(bool shouldSlideIn);

        /// <summary>
        /// Called when the back button is invoked
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnBackButtonClick(object sender, EventArgs e);

        /// <summary>
        /// Called when the fowrard action is invoked
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnForwardButtonClick(object sender, EventArgs e);

        /// <summary>
        /// Called when the page has loaded
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PageDidLoad(object sender, EventArgs e);
    }
}
