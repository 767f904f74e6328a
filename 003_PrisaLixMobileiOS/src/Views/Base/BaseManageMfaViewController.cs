/*
 * Builds the scrolling screen for managing MFA settings: a main stack inside the keyboard-aware
 * scroll view that holds a "your setup" title and description. CreateView runs the base setup
 * first, then DrawManageMfa creates the section's labels, then DrawContent fills in their text, so
 * overrides of DrawContent can rely on the labels existing. All bindings go through one binding
 * set that subclasses extend through the CreateBindings overload, and that set is applied once
 * afterwards.
 */
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract class BaseManageMfaViewController<TManageMfaViewModel> : PushedNavigationViewController<TManageMfaViewModel> where TManageMfaViewModel : BaseManageMfaViewModel
    {
        private StackView _mainContentStack;

        protected StackView _manageMfaStack;
        private PaddedLabel _mfaYourSetupTitle;
        private PaddedLabel _mfaYourSetupLabel;

        protected sealed override bool UseScrollViewForEntireView => true;
        protected sealed override bool DetectViewTap => true;
        protected sealed override bool HideKeyboardOnViewTap => true;
        protected sealed override bool DetectKeyboardAppearance => true;
        protected sealed override bool ScreenDisplaysLiveChatIcon => false;

        protected sealed override void CreateView()
        {
            base.CreateView();
            // The main stack has to exist before DrawManageMfa runs, because it is the parent of
            // the setup section.
            _mainContentStack = new StackView(0, null, KeyboardFriendlyScrollView)
            {
                Distribution = UIKit.UIStackViewDistribution.Fill
            };

            DrawManageMfa();
            DrawContent();
        }

        /// <summary>
        /// An override that does not call this base method leaves the setup description label
        /// without text.
        /// </summary>
        protected virtual void DrawContent()
        {
            _mfaYourSetupLabel.SetTextFromMarkup(Strings.ManageMfa_MfaSetupYOurDeviceDescription);
        }

        protected override void CreateConstraints()
        {
            // The left offset and the width reduction use the same margin sum, which gives equal
            // side margins: if the sum were 36, the stack would start 36 in and be 72 narrower
            // than the view.
            _mainContentStack
                .InnerPinTop(KeyboardFriendlyScrollView, Light.LargeMargins)
                .WithSameLeft(CurrentView, Light.ExtraLargeMargins + Light.MediumMargins)
                .WithSameWidth(CurrentView, -((Light.ExtraLargeMargins + Light.MediumMargins) * 2))
                .WithSameCenterX(CurrentView)
                .WithSameCenterY(CurrentView)
                .Apply();
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<IMvxIosView<TManageMfaViewModel>, TManageMfaViewModel>();
            CreateBindings(set);
            set.Apply();
        }

        /// <summary>
        /// Empty hook where overrides add bindings to the shared set; the sealed CreateBindings
        /// applies the set after this returns.
        /// </summary>
        protected virtual void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TManageMfaViewModel>, TManageMfaViewModel> set)
        {
        }

        private void DrawManageMfa()
        {
            // Protected so subclasses can append their own rows below the title and description.
            _manageMfaStack = new StackView(0, null, _mainContentStack)
            {
                Distribution = UIKit.UIStackViewDistribution.Fill
            };

            _mfaYourSetupTitle = new PaddedLabel(0, 0, _manageMfaStack)
            {
                Text = Strings.ManageMfa_YourSetup,
                Font = Dark.BodyBoldXXXLargeFont
            };

            _mfaYourSetupLabel = new PaddedLabel(0, 0, _manageMfaStack)
            {
                Font = Dark.BodyRegularLargeFont,
                Lines = 0
            };
        }
    }
}
