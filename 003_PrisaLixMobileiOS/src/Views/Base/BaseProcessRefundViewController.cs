/*
 * Shows a refund screen: a description, a bordered box with a "refund method" heading, a stack
 * that subclasses fill with methods, a divider, and then process and cancel buttons. CreateView
 * builds the views in that order and calls CreateRefundMethodStack only after MainStackView
 * exists. CreateConstraints chains each piece below the one before it. The buttons bind to the
 * view model's process and cancel commands. The view model's Interaction is also bound into this
 * controller, so any cancel question it raises is shown as an alert and the answer is sent back.
 */
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public class BaseProcessRefundViewController : PushedNavigationViewController<BaseProcessRefundViewModel>
    {
        private PaddedLabel _description;
        private PaddedLabel _methodLabel;
        
        /// <summary>
        /// Public so code outside the controller can reach the bordered box; its bottom edge comes
        /// from the divider pinned inside it.
        /// </summary>
        public BorderedView BorderedView { get; private set; }
        
        private UIView _divider;

        private PaddedButton _processRefundButton;
        private PaddedButton _cancelButton;
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;

        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// The view model's cancel question, asked as an alert.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            // The binding in CreateBindings sets this. The stored value is the result of
            // subscribing OnInteractionRequested, so every question the view model raises reaches
            // that handler.
            set => _interaction = value.WithSubscription(OnInteractionRequested);
        }

        /// <summary>
        /// The stack of refund methods inside the bordered box, filled by subclasses.
        /// </summary>
        protected UIStackView MainStackView { get; private set; }

        protected sealed override void CreateView()
        {
            base.CreateView();
            _description = new PaddedLabel(0, 0, KeyboardFriendlyScrollView)
            {
                Text = Strings.ProcessRefund_RefundDescription,
                Font = Light.BodyRegularFont,
                BackgroundColor = UIColor.White,
                Lines = 0
            };

            BorderedView = new BorderedView(0, null, KeyboardFriendlyScrollView);

            _methodLabel = new PaddedLabel(0, 0, BorderedView)
            {
                Text = Strings.ProcessRefund_RefundMethod,
                Font = Light.BodyBoldLargeFont,
                Lines = 0
            };

            // This must exist before CreateRefundMethodStack runs, because subclasses add their
            // refund method rows to it there.
            MainStackView = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };
            BorderedView.AddSubview(MainStackView);
            CreateRefundMethodStack();

            _divider = new UIView
            {
                BackgroundColor = UIColor.FromRGB(200, 199, 206)
            };
            BorderedView.AddSubview(_divider);

            _processRefundButton = new PaddedButton(0, null, KeyboardFriendlyScrollView)
            {
                Text = Strings.ProcessRefund_ProcessRefundButton,
                ShouldHaveBlackBorders = true
            };

            // Unlike the other controls, which get their parent through the constructor, this
            // button is created without one and added to the scroll view right after.
            _cancelButton = new PaddedButton
            {
                Text = Strings.Social_CancelButton,
                BackgroundColor = UIColor.Clear,
                TitleLabel =
                    {
                        Font = Light.BodyBoldLargeFont
                    },
                Font = Light.BodyBoldLargeFont,
                ShouldHaveBlackBorders = true,
                ShouldFillWidth = true
            };
            KeyboardFriendlyScrollView.AddSubview(_cancelButton);
        }

        protected virtual void CreateRefundMethodStack()
        {
        }

        protected override void CreateConstraints()
        {
            // The description spans the full view width with no side margins, while the buttons
            // further down are inset.
            _description
                .InnerPinTop(KeyboardFriendlyScrollView, Light.LargeMargins)
                .WithSameLeft(CurrentView)
                .WithSameWidth(CurrentView)
                .WithSameCenterX(CurrentView)
                .Apply();

            BorderedView
                .BelowOf(_description, Light.LargeMargins)
                .WithSameLeft(CurrentView)
                .Apply();

            _methodLabel
                .InnerPinTop(BorderedView, Light.DefaultMargins)
                .WithSameWidth(BorderedView)
                .WithSameCenterX(BorderedView)
                .Apply();

            MainStackView
                .BelowOf(_methodLabel, Light.DefaultMargins)
                .WithSameLeft(BorderedView, Light.MediumMargins)
                .WithSameWidth(BorderedView, -Light.MediumMargins)
                .WithSameCenterX(BorderedView)
                .Apply();

            // Pinned to the box's left, right and bottom edges and placed below the method stack,
            // so the box grows to fit the heading, the stack, a margin and this line.
            _divider
                .BelowOf(MainStackView, Light.DefaultMargins)
                .InnerPinLeft(BorderedView)
                .InnerPinBottom(BorderedView)
                .InnerPinRight(BorderedView)
                .SetHeight(Dimensions.BorderedViewBorderWidth)
                .Apply();

            // The width is reduced by two ButtonWidthOffset and the button is centered, so the
            // offset is the inset on each side; with an offset of 20, the button would be 40
            // narrower than the view.
            _processRefundButton
                .BelowOf(BorderedView, Light.LargeMargins)
                .WithSameWidth(CurrentView, -(Dimensions.ButtonWidthOffset * 2))
                .WithSameCenterX(CurrentView)
                .Apply();

            // The gap above this button is ExtraLargeMargins plus LargeMargins, measured from the
            // process button.
            _cancelButton
                .BelowOf(_processRefundButton, Light.ExtraLargeMargins + Light.LargeMargins)
                .WithSameWidth(CurrentView, -(Dimensions.ButtonWidthOffset * 2))
                .WithSameCenterX(CurrentView)
                .Apply();
        }

        protected override void CreateBindings()
        {
            var set = this.CreateBindingSet<BaseProcessRefundViewController, BaseProcessRefundViewModel>();

            set.Bind(_cancelButton)
               .To(vm => vm.CancelCommand);

            set.Bind(_processRefundButton)
               .To(vm => vm.ProcessRefundCommand);

            // Bound by name because the property has only a setter; the view model's Interaction
            // flows one way into it.
            set.Bind(this).For(nameof(Interaction)).To(vm => vm.Interaction);

            set.Apply();
        }

        /// <summary>
        /// Asks the question as an alert and hands the answer back to the view model.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            var question = eventArgs.Value;
            // The event raiser is not held up: the handler returns at the await and hands the
            // answer back only once ShowQuestion completes, passing along the view model's log.
            question.SetAnswer(await AlertHelpers.ShowQuestion(this, question, ViewModel.Log));
        }
    }
}
