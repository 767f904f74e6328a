/*
 * A generic base for modal screens that have a close button in the top-right corner instead of a
 * navigation bar. The button is made once in ViewDidLoad, added to the view each time the screen
 * will appear and taken out each time it will disappear, and disposed with the controller. Its
 * size and position are fractions of the view's frame, read once when the constraints are made.
 * Tapping it dismisses the modal with animation. The sealed overrides leave subclasses only the
 * view model type and their own content to supply.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using Microsoft.AppCenter.Crashes;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.ViewModels;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Modal Presentation that DOES NOT HAVE a navigation bar. Will Have a X button at top-right
    /// </summary>
    [MvxModalPresentation(WrapInNavigationController = true)]
    public abstract class NoNavigationBarModalViewController<TViewModel> : NoNavigationBarViewController<TViewModel> where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        /// <summary>
        /// Created in ViewDidLoad and disposed when the controller is disposed, so it is usable
        /// from load until then.
        /// </summary>
        public UIButton CloseButton
        {
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The button has to exist before ViewWillAppear adds it to the view and before
            // CreateConstraints pins it, because both read CloseButton without a null check.
            CloseButton = new UIButton().WithImage("icons/x");
            CloseButton.AccessibilityIdentifier = AccessibilityIdentifiers.ModalTemplate.CloseButton;
            // The handler is attached once, here, so a tap dismisses the modal once however many
            // times the screen appears.
            CloseButton.TouchUpInside += (s, e) => DismissModalViewController(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // Added on every appearance because ViewWillDisappear removes it.
            View.AddSubview(CloseButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);

            // Removed here and added again on the next appearance; disposal happens in Dispose.
            CloseButton.RemoveFromSuperview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose can run even if ViewDidLoad never ran, in which case CloseButton is
                // still null; the null-conditional handles that. The button is disposed only on
                // the explicit disposing path, not from the finalizer.
                CloseButton?.Dispose();
            }
            base.Dispose(disposing);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            base.CreateView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            // These constants come from the frame at the moment this runs and are not recalculated
            // later. For example, with a frame 800 high and 400 wide, the button is 60 by 60 (800
            // × 0.075, with width equal to height), its top sits 60 plus GenericSpacing down, and
            // its leading edge sits 340 (400 × 0.85) plus GenericSpacing in.
            View.AddConstraints(
                CloseButton.Width().EqualTo().HeightOf(CloseButton),
                CloseButton.Height().EqualTo(View.Frame.Height * 0.075f),
                CloseButton.AtTopOf(this.View, (View.Frame.Height * 0.075f) + ViewConstants.GenericSpacing),
                CloseButton.AtLeadingOf(View, (View.Frame.Width * 0.85f) + ViewConstants.GenericSpacing)
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
        }

        /// <summary>
        /// Sealed as false, so no modal built on this base can show the live chat icon.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => false;
    }
}
