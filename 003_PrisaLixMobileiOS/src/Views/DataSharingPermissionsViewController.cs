/*
 * Shows a data-sharing consent screen with a message, a consent checkbox, and Opt In and Cancel
 * buttons. CreateView builds the content stack and both buttons. CreateConstraints places the
 * stack at the top of CustomGuide and the cancel button one point below Opt In. CreateBindings
 * ties the texts, the checkbox, and Opt In's enabled state and tap to
 * DataSharingPermissionsViewModel, while Cancel runs CancelCommand from its touch event.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using UIKit;
using Cirrious.FluentLayouts.Touch;


namespace PrisaLix.Mobile.iOS.Views
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed class DataSharingPermissionsViewController : PushedNavigationViewController<DataSharingPermissionsViewModel>
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        #pragma warning disable RCS1169 // Make field readonly
        /// <summary>
        /// These fields are assigned in CreateView and read later by the constraint and binding
        /// overrides.
        /// </summary>
        PaddedTextView dataSharingMessage;
        CheckboxView consentCheckBox;
        PaddedButton optInButton;
        PaddedButton cancelButton;

        /// <summary>
        /// Depends on ViewModel already being set whenever the base reads this.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => ViewModel.IsLiveChatAllowed;
        private StackView _stackView;
        #pragma warning restore RCS1169 // Make field readonly

        protected sealed override void CreateView()
        {
            base.CreateView();

            // View Setup
            View.BackgroundColor = UIColor.White;

            // Content stack
            _stackView = new StackView();
            View.AddSubview(_stackView);

            // Data Sharing Permissions label
            dataSharingMessage = new PaddedTextView(8, 8);
            dataSharingMessage.AccessibilityIdentifier = DataSharingPermissionsElementId.Message;
            dataSharingMessage.MakeBody();
            _stackView.Add(dataSharingMessage);

            // Consent checkbox
            consentCheckBox = new CheckboxView(true);
            consentCheckBox.AccessibilityIdentifier = DataSharingPermissionsElementId.ConsentCheckBox;
            _stackView.Add(consentCheckBox);

            // Opt In
            optInButton = new PaddedButton(PaddedButtonType.Primary);
            optInButton.AccessibilityIdentifier = DataSharingPermissionsElementId.OptInButton;
            optInButton.RoundedCornerType = ButtonRoundedCornerType.None;
            // A base helper attaches Opt In to the bottom guide on all sides with zero margin.
            // Cancel is then placed relative to it in CreateConstraints.
            AttachButtonToBottomGuideAllSides(optInButton, 0);

            // Cancel
            cancelButton = new PaddedButton(PaddedButtonType.Primary);
            cancelButton.AccessibilityIdentifier = DataSharingPermissionsElementId.CancelButton;
            cancelButton.RoundedCornerType = ButtonRoundedCornerType.None;
            cancelButton.BackgroundColor = UIColor.GALROTECLightGrayColor();
            // Cancel is added directly to View rather than to the stack, so CreateConstraints has
            // to position it.
            View.AddSubview(cancelButton);

            DrawBottomLine(optInButton);

            DrawBottomLine(cancelButton);

            // Replaces the light gray background set above. Cancel ends up white with a blue
            // title, and this happens after DrawBottomLine has run on both buttons.
            cancelButton.BackgroundColor = UIColor.White;
            cancelButton.SetTitleColor(UIColor.GALROTECBlueColor(), UIControlState.Normal);


            // Connect to events
            cancelButton.TouchUpInside += (sender, ea) => ViewModel.CancelCommand.Execute();
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            _stackView.Top().EqualTo(CustomGuide.Top);
            _stackView.Left().EqualTo(CustomGuide.Left);
            _stackView.Right().EqualTo(CustomGuide.Right);

            cancelButton.WithAllSidesEqualToGuide(CustomGuide);
            // Cancel's top sits 1 point below Opt In's bottom, leaving a 1-point gap between the
            // two buttons.
            cancelButton.Top().EqualTo(optInButton.Bottom() + 1);
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();

            // Create bindable set
            var set = this.CreateBindingSet<DataSharingPermissionsViewController, DataSharingPermissionsViewModel>();

            // Bind text fields
            set.Bind(dataSharingMessage).For(view => view.Text).To(vm => vm.Message);
            // ConsentCheckSelected drives both the checkbox and the Opt In button's enabled state below.
            set.Bind(consentCheckBox.Checkbox).For(view => view.BindOnChecked()).To(vm => vm.ConsentCheckSelected);
            set.Bind(optInButton).For(view => view.BindButtonText()).To(vm => vm.OptInButtonText);
            set.Bind(consentCheckBox.Label).For(view => view.Text).To(vm => vm.OptInCaption);
            set.Bind(cancelButton).For(view => view.BindButtonText()).To(vm => vm.CancelButtonText);

            set.Bind(optInButton).For(view => view.BindEnabled()).To(vm => vm.ConsentCheckSelected);
            // Opt In runs OptInCommand through BindTap, not through a touch event handler.
            set.Bind(optInButton).For(view => view.BindTap()).To(vm => vm.OptInCommand);

            set.Apply();

            // The border color is set on the layer after Apply, so no binding controls it.
            optInButton.Layer.BorderColor = UIColor.Gray.CGColor;
        }
    }
}
