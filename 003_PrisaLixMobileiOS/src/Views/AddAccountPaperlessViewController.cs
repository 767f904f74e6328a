/*
 * Builds the final paperless step of adding an account as a scrolling screen: a header, a block of
 * explanatory copy, a divider, and two full-width choice buttons. CreateView makes the views and
 * groups them into two stacks. CreateConstraints chains the two stacks from top to bottom.
 * CreateBindings ties the copy, the button titles and the button taps to the view model.
 * CreateView has to run before the other two, because they read the fields it fills.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;
using PrisaLix.Mobile.iOS.Extensions;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AddAccountPaperlessViewController : PushedNavigationViewController<AddAccountPaperlessViewModel>
    {
        private StackView _mainContentStack;
        private PaddedLabel _headerLabel;
        private PaddedTextView _bodyCopyText;
        private UIView _dividerView;
        private StackView _buttonStack;
        private PaddedButton _paperlessButton;
        private PaddedButton _NoThanksButton;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;
        /// <summary>
        /// The whole view scrolls, so the long copy and the buttons below it stay reachable on
        /// short screens.
        /// </summary>
        protected override sealed bool UseScrollViewForEntireView => true;

        /// <summary>
        /// Style set passed to the annotation converter, so the bound message's markup is rendered
        /// with these text styles.
        /// </summary>
        private AnnotatedTextStyles AnnotatedStyles => AnnotatedTextStyles.Instance;

        public override sealed void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        protected override sealed void CreateView()
        {
            // The base view is created first; the subviews are then built and added to it.
            base.CreateView();
            _headerLabel = new PaddedLabel
            {
                Style = Style.Header1,
                Text = "You are in the last step",
                TextAlignment = UITextAlignment.Center
            };

            _bodyCopyText = new PaddedTextView
            {
                Style = Style.BodyTextGray,
                Text = "Please review the information below carefully.\n\nIn accordance with industry regulations concerning Paperless communications, all vehicle finance customers will receive Paperless billing and other notices via electronic communication after opening an account with Northwind Auto Lending."
            };

            // One-point light-gray rule that closes off the copy before the buttons.
            _dividerView = new UIView();
            _dividerView.BackgroundColor = UIColor.FromRGB(237, 238, 237);
            _dividerView.SetHeight(1);

            // Margins are 40 on top, 24 at the sides and 16 at the bottom. Because arrangement
            // follows the margins, the header, copy and divider sit inset by those amounts.
            _mainContentStack = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(40, 24, 16, 24),
                Subviews = new UIView[]
                {
                    _headerLabel,
                    _bodyCopyText,
                    _dividerView
                }
            };

            // Both buttons get literal text and a preferred width of 315 here. Their titles are
            // also bound to view-model text in CreateBindings.
            _paperlessButton = new PaddedButton
            {
                Style = Style.Button,
                Text = "Opt in to paperless",
                PreferredWidth = 315,
            };

            _NoThanksButton = new PaddedButton
            {
                Style = Style.ButtonLight,
                Text = "No thanks",
                PreferredWidth = 315,
            };

            // The primary action comes first, and the stack has 24-point margins on every side.
            _buttonStack = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(24, 24, 24, 24),
                Subviews = new UIView[]
                {
                    _paperlessButton,
                    _NoThanksButton
                }
            };

            // Both stacks must be added before CreateConstraints pins them, because each pin
            // refers to the superview.
            Add(_mainContentStack);
            Add(_buttonStack);
        }

        protected override sealed void CreateConstraints()
        {
            // The content stack is pinned to the top and sides, and the button stack is then placed
            // below it and pinned to the bottom, so the buttons follow the copy and close off the
            // scrolling content.
            _mainContentStack.AtTopOfSuperview();
            _mainContentStack.AtLeftOfSuperview();
            _mainContentStack.AtRightOfSuperview();

            _buttonStack.SetBelow(_mainContentStack);
            _buttonStack.AtLeftOfSuperview();
            _buttonStack.AtRightOfSuperview();
            _buttonStack.AtBottomOfSuperview();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<AddAccountPaperlessViewController, AddAccountPaperlessViewModel>();

            // The copy's annotated text comes from the view model's paperless message, run through
            // the annotation converter with the shared styles.
            bindings.Bind(_bodyCopyText).For(v => v.Annotated).To(vm => vm.PaperlessMessage).WithConversion("AnnotatedTextStyles", AnnotatedStyles);

            bindings.Bind(_paperlessButton).For("Title").To(vm => vm.AccountPaperlessText);
            // Opt-in runs the go-paperless command, and no-thanks runs its own command below, so
            // the two choices never share a handler.
            bindings.Bind(_paperlessButton).To(vm => vm.GoPaperlessCommand);

            bindings.Bind(_NoThanksButton).For("Title").To(vm => vm.NoThanksText);
            bindings.Bind(_NoThanksButton).To(vm => vm.NoThanksCommand);

            // None of the bindings take effect until Apply runs.
            bindings.Apply();
        }
    }
}
