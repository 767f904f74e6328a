/*
 * Shows an account's vehicle and loan figures as labelled rows in a vertical stack, along with
 * payoff and unlink buttons, and each of these has its own visibility flag. CreateView builds the
 * stack, and CreateConstraints pins it 12 points below the top and to both sides. CreateBindings
 * binds values, flags, commands and two interactions from the view model. The interaction
 * properties are bound to this controller itself: when the view model raises a request, the
 * matching handler shows an alert through MessageBox and passes the chosen answer back through the
 * request's Callback.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The vehicle and loan of one account: VIN, APR, principal, maturity date and allowed miles,
    /// with the payoff request and the unlink of a linked account.
    /// </summary>
    public sealed class VehicleAccountDetailsViewController : PushedNavigationViewController<VehicleAccountDetailsViewModel>
    {
        private StackView _detailsStack;
        private FieldLabelWithValueView _vinView;
        private FieldLabelWithValueView _aprView;
        private FieldLabelWithValueView _principalView;
        private FieldLabelWithValueView _maturityDateView;
        private FieldLabelWithValueView _allowedMilesView;
        private PaddedButton _requestPayoffButton;
        private PaddedButton _unlinkButton;
        /// <summary>
        /// Held so the setter can unsubscribe from the previous interaction before subscribing to a
        /// new one.
        /// </summary>
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;
        private IMvxInteraction<CancelAlertQuestion> _purchaseQuoteInteraction;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// The unlink question is asked as an alert; the answer goes to its callback.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            get => _interaction;
            // Detaching the old interaction first keeps a rebinding from leaving two interactions
            // wired to OnInteractionRequested.
            set
            {
                if (_interaction != null)
                {
                    _interaction.Requested -= OnInteractionRequested;
                }
                _interaction = value;
                _interaction.Requested += OnInteractionRequested;
            }
        }

        /// <summary>
        /// A partner contract's purchase-quote question: Later, or Now, which opens the quote.
        /// </summary>
        public IMvxInteraction<CancelAlertQuestion> PurchaseQuoteQrdAlertInteraction
        {
            get => _purchaseQuoteInteraction;
            // This is the same swap as in Interaction: detach from the previous interaction, then
            // attach to the new one.
            set
            {
                if (_purchaseQuoteInteraction != null)
                {
                    _purchaseQuoteInteraction.Requested -= OnPurchaseQuoteRequested;
                }
                _purchaseQuoteInteraction = value;
                _purchaseQuoteInteraction.Requested += OnPurchaseQuoteRequested;
            }
        }

        protected override sealed void CreateView()
        {
            base.CreateView();

            // The header texts are fixed, and the values and visibility come from the bindings.
            _vinView = new FieldLabelWithValueView(TextConstants.Text_VinHeader);
            _aprView = new FieldLabelWithValueView(TextConstants.Text_AprHeader);
            _principalView = new FieldLabelWithValueView(TextConstants.Text_PrincipalHeader);
            _maturityDateView = new FieldLabelWithValueView(TextConstants.Text_MaturityDateHeader);
            _allowedMilesView = new FieldLabelWithValueView(TextConstants.Text_TotalAllowedMilesHeader);
            _requestPayoffButton = new PaddedButton { Style = Style.Button, Text = TextConstants.ButtonText_RequestPayoffAmount };
            _unlinkButton = new PaddedButton { Style = Style.ButtonLight, Text = TextConstants.ButtonText_UnlinkAccount };

            // The insets are 8 at the top and 16 on the left, bottom and right, inside the
            // 12-point offset from CreateConstraints.
            _detailsStack = new StackView
            {
                Views = new UIView[] { _vinView, _aprView, _principalView, _maturityDateView, _allowedMilesView, _requestPayoffButton, _unlinkButton },
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(8, 16, 16, 16)
            };
            Add(_detailsStack);
        }

        protected override sealed void CreateConstraints()
        {
            base.CreateConstraints();

            View.AddConstraints(
                _detailsStack.AtTopOf(View, 12),
                _detailsStack.AtLeftOf(View),
                _detailsStack.AtRightOf(View));
        }

        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<VehicleAccountDetailsViewController, VehicleAccountDetailsViewModel>();

            // Each row's value and visibility are bound separately, so a hidden row still receives
            // its value.
            set.Bind(_vinView).For(v => v.Value).To(vm => vm.SelectedAccount.Vehicle.Vin);
            set.Bind(_vinView).For(v => v.Visible()).To(vm => vm.ShowVinNumber);
            set.Bind(_aprView).For(v => v.Value).To(vm => vm.SelectedAccount.Apr);
            set.Bind(_aprView).For(v => v.Visible()).To(vm => vm.ShowApr);
            // The principal goes through the Currency converter and the maturity date through
            // LongDate. Both converters are found by name when the bindings apply.
            set.Bind(_principalView).For(v => v.Value).To(vm => vm.SelectedAccount.CurrentPrincipalBalance).WithConversion("Currency");
            set.Bind(_principalView).For(v => v.Visible()).To(vm => vm.ShowCurrentPrincipalBalance);
            set.Bind(_maturityDateView).For(v => v.Value).To(vm => vm.MaturityDate).WithConversion("LongDate");
            set.Bind(_maturityDateView).For(v => v.Visible()).To(vm => vm.ShowMaturityDate);
            set.Bind(_allowedMilesView).For(v => v.Value).To(vm => vm.TotalAllowedMiles);
            set.Bind(_allowedMilesView).For(v => v.Visible()).To(vm => vm.ShowTotalAllowedMiles);
            set.Bind(_requestPayoffButton).To(vm => vm.RequestPayoffCommand);
            set.Bind(_requestPayoffButton).For(v => v.Visible()).To(vm => vm.ShowPayoffButton);
            set.Bind(_unlinkButton).To(vm => vm.ShowUnlinkAlertCommand);
            set.Bind(_unlinkButton).For(v => v.Visible()).To(vm => vm.ShowUnlinkOption);
            // Binding the controller's own properties is what sets Interaction and attaches its
            // handler. Without these two bindings, the view model's requests would reach no alert.
            set.Bind(this).For(v => v.Interaction).To(vm => vm.Interaction);
            set.Bind(this).For(v => v.PurchaseQuoteQrdAlertInteraction).To(vm => vm.PurchaseQuoteQrdAlertInteraction);

            set.Apply();
        }

        /// <summary>
        /// The method is async void because it is an event handler. The callback runs only after
        /// the user answers the alert.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> e)
        {
            var result = await MessageBox.AlertWithOption(e.Value);
            e.Value.Callback(result);
        }

        private async void OnPurchaseQuoteRequested(object sender, MvxValueEventArgs<CancelAlertQuestion> e)
        {
            // The purchase-quote question is rebuilt as a cancel/confirm question. Its question,
            // message and cancel answer are kept, and a Now answer with the Confirm result is
            // added.
            var result = await MessageBox.AlertWithOption(new CancelConfirmAlertQuestion
            {
                Question = e.Value.Question,
                Message = e.Value.Message,
                CancelOption = e.Value.CancelOption,
                ConfirmOption = new InteractionDialogAnswer { Text = LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_NowBtn, OptionResult = DialogOptionResult.Confirm }
            });
            // The callback gets whichever answer was chosen, so the view model decides what
            // Confirm leads to.
            e.Value.Callback(result);
        }
    }
}
