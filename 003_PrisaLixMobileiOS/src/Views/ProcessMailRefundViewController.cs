/*
 * A refund confirmation screen for mailed refunds. It adds four label-and-value rows under the
 * base refund method stack: name, street, second street line and city/state/zip. Each row's title
 * comes from a localized string and its value from the view model's ContactInfo. The bottom margin
 * of the second street row is bound to a view model flag.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed class ProcessMailRefundViewController : BaseProcessRefundViewController
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        /// <summary>
        /// These rows are created in CreateRefundMethodStack after the base call, and constraints
        /// and bindings need them to be set.
        /// </summary>
        FieldLabelWithValueView _mailingAddressName;
        FieldLabelWithValueView _mailingAddressStreet1;
        FieldLabelWithValueView _mailingAddressStreet2;
        FieldLabelWithValueView _mailingAddressCityState;

        /// <summary>
        /// Each row's inner padding and its margins in the stack.
        /// </summary>
        private static readonly UIEdgeInsets Padding = new UIEdgeInsets(4, 0, 4, 0);
        private static readonly UIEdgeInsets Margin = UIEdgeInsets.Zero;

        protected sealed override void CreateRefundMethodStack()
        {
            base.CreateRefundMethodStack();
            // Each row receives the shared insets, two false flags, and its own key string.
            _mailingAddressName = new FieldLabelWithValueView(Padding, Margin, false, false, "MailingAddressName");
            _mailingAddressName.AccessibilityIdentifier = ProcessMailRefundElementId.MailingAddressName;
            // Rows are appended in address order, so the name is on top and city/state/zip is
            // last.
            MainStackView.AddArrangedSubview(_mailingAddressName);

            _mailingAddressStreet1 = new FieldLabelWithValueView(Padding, Margin, false, false, "MailingAddressStreet1");
            _mailingAddressStreet1.AccessibilityIdentifier = ProcessMailRefundElementId.MailingAddressStreet1;
            MainStackView.AddArrangedSubview(_mailingAddressStreet1);

            _mailingAddressStreet2 = new FieldLabelWithValueView(Padding, Margin, false, false, "MailingAddressStreet2");
            _mailingAddressStreet2.AccessibilityIdentifier = ProcessMailRefundElementId.MailingAddressStreet2;
            MainStackView.AddArrangedSubview(_mailingAddressStreet2);

            _mailingAddressCityState = new FieldLabelWithValueView(Padding, Margin, false, false, "MailingAddressCityState");
            _mailingAddressCityState.AccessibilityIdentifier = ProcessMailRefundElementId.MailingAddressCityState;
            MainStackView.AddArrangedSubview(_mailingAddressCityState);
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();

            // The stack is inset 30 points on the left and right.
            MainStackView.PinToSides(30, 30);
            // Only the city/state/zip row gets side and center-X pins to the stack.
            _mailingAddressCityState.PinToSidesCenterX(MainStackView);
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            var set = this.CreateBindingSet<ProcessMailRefundViewController, ProcessMailRefundViewModel>();
            // Titles are looked up in LocalizedStrings by the ResourceString key that matches each
            // row.
            set.Bind(_mailingAddressName).For(v => v.Title).To(vm => vm.LocalizedStrings[ResourceString.MailingAddressName]);
            set.Bind(_mailingAddressStreet1).For(v => v.Title).To(vm => vm.LocalizedStrings[ResourceString.MailingAddressStreet1]);
            set.Bind(_mailingAddressStreet2).For(v => v.Title).To(vm => vm.LocalizedStrings[ResourceString.MailingAddressStreet2]);
            set.Bind(_mailingAddressCityState).For(v => v.Title).To(vm => vm.LocalizedStrings[ResourceString.MailingAddressCityState]);

            // Values come from ContactInfo in row order: full name, address, second line, and
            // city/state/zip.
            set.Bind(_mailingAddressName).For(v => v.Value).To(vm => vm.ContactInfo.FullName);
            set.Bind(_mailingAddressStreet1).For(v => v.Value).To(vm => vm.ContactInfo.Address);
            set.Bind(_mailingAddressStreet2).For(v => v.Value).To(vm => vm.ContactInfo.AddressLine2);
            set.Bind(_mailingAddressCityState).For(v => v.Value).To(vm => vm.ContactInfo.CityStateZip);

            // The second street row's MarginBelow follows
            // DisplayMailingAddressStreet2LargerMarginBelow, so the gap before the city row can
            // change at run time.
            set.Bind(_mailingAddressStreet2).For(v => v.MarginBelow).To(vm => vm.DisplayMailingAddressStreet2LargerMarginBelow);

            set.Apply();
        }
    }
}
