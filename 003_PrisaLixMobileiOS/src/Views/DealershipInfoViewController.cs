/*
 * Builds the dealer's fields and two buttons in CreateView, stacks them, pins the stack in
 * CreateConstraints and binds each part in CreateBindings. The later two steps use the fields made
 * in CreateView, so they must run after it. The view model fills in the texts, supplies the taps'
 * commands and decides whether scheduling shows.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The dealer of one account: its name, address (opens the map) and phone (calls it), with
    /// the recall check and, in development mode, service scheduling.
    /// </summary>
    public sealed class DealershipInfoViewController : PushedNavigationViewController<DealershipInfoViewModel>
    {
        private StackView _dealerStack;
        private PaddedLabel _dealerName;
        private FieldLabelWithValueView _addressView;
        private FieldLabelWithValueView _phoneView;
        private PaddedButton _checkRecallButton;
        private PaddedButton _scheduleServiceButton;

        /// <summary>
        /// This screen shows the live chat icon.
        /// </summary>
        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed void CreateView()
        {
            base.CreateView();

            // Zero lines lets a long dealer name wrap instead of being cut off.
            _dealerName = new PaddedLabel { Style = Style.Header1, Lines = 0 };
            _addressView = new FieldLabelWithValueView(TextConstants.Text_Address);
            _phoneView = new FieldLabelWithValueView(TextConstants.Text_Phone);
            _checkRecallButton = new PaddedButton { Style = Style.Button, Text = TextConstants.ButtonText_CheckRecallInformation };
            _scheduleServiceButton = new PaddedButton { Style = Style.ButtonLight, Text = TextConstants.ButtonText_ScheduleService };

            // The margins are 8 points at the top and 16 on the other sides, inside the stack.
            _dealerStack = new StackView
            {
                Views = new UIView[] { _dealerName, _addressView, _phoneView, _checkRecallButton, _scheduleServiceButton },
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(8, 16, 16, 16)
            };
            Add(_dealerStack);
        }

        protected override sealed void CreateConstraints()
        {
            base.CreateConstraints();

            // Only the top and sides are pinned, 12 points below the top, so the stack's height
            // comes from its content.
            View.AddConstraints(
                _dealerStack.AtTopOf(View, 12),
                _dealerStack.AtLeftOf(View),
                _dealerStack.AtRightOf(View));
        }

        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<DealershipInfoViewController, DealershipInfoViewModel>();

            set.Bind(_dealerName).For(v => v.Text).To(vm => vm.DealerName);
            set.Bind(_addressView).For(v => v.Value).To(vm => vm.DealerAddress);
            set.Bind(_addressView).For(v => v.ClickedCommand).To(vm => vm.GoToAddressCommand);
            set.Bind(_phoneView).For(v => v.Value).To(vm => vm.DealerPhoneNumber);
            set.Bind(_phoneView).For(v => v.ClickedCommand).To(vm => vm.GoToPhoneCommand);
            // With no property named, the button's tap runs the command.
            set.Bind(_checkRecallButton).To(vm => vm.CheckRecallInformationCommand);
            set.Bind(_scheduleServiceButton).To(vm => vm.ScheduleServiceCommand);
            // The schedule button shows only while the view model reports scheduling as available.
            set.Bind(_scheduleServiceButton).For(v => v.Visible()).To(vm => vm.IsScheduleServiceAvailable);

            // The bindings take effect only once Apply runs.
            set.Apply();
        }
    }
}
