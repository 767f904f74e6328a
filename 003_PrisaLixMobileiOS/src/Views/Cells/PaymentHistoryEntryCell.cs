/*
 * Table cell for one payment-history row, shown as three equal-width labels: the effective date,
 * the status and the amount. Both constructors run init, which puts the labels in a stack view and
 * binds them to a PaymentHistoryCellItem. Converters format the date and title-case the status.
 */
using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.iOS.Extensions;
using Foundation;
using PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register(nameof(PaymentHistoryEntryCell))]
    public sealed class PaymentHistoryEntryCell : MvxTableViewCell
    {
        private const int StatusIconSize = 16;

        public PaddedLabel PaymentDateLabel { get; private set; }

        public PaddedLabel PaymentStatusLabel { get; private set; }

        public PaddedLabel PaymentAmountLabel { get; private set; }

        public UIImageView PaymentStatusImageView { get; private set; }

        protected PaymentHistoryEntryCell(IntPtr handle) : base(handle)
        {
            init();
        }

        protected PaymentHistoryEntryCell()
        {
            init();
        }

        private void init()
        {
            // Taps do not highlight the row.
            SelectionStyle = UITableViewCellSelectionStyle.None;
            // The date, the status and the amount side by side.
            PaymentDateLabel = new PaddedLabel();
            PaymentStatusLabel = new PaddedLabel();
            // Right alignment lines the amounts up at the trailing edge of the last column.
            PaymentAmountLabel = new PaddedLabel { TextAlignment = UITextAlignment.Right };
            ContentView.AddSubview(new UIStackView(new UIView[] { PaymentDateLabel, PaymentStatusLabel, PaymentAmountLabel })
            {
                // FillEqually gives each label a third of the stack's width whatever its text, so
                // a long status cannot widen its column or push the amount over.
                Distribution = UIStackViewDistribution.FillEqually
            });
            CreateBindings();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<PaymentHistoryEntryCell, PrisaLix.Mobile.Core.Models.PaymentHistoryCellItem>();

            bindingSet.Bind(PaymentDateLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentHistory.PaymentEffectiveDate)
                .WithConversion(new UtcDateToTextConverter(), DateConstants.DateOnlyFormat);

            bindingSet.Bind(PaymentStatusLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentHistory.PaymentStatus)
                .WithConversion<TitleCapitalizeConverter>();

            // With no For(...), MvvmCross binds the label's default property, its text, to the
            // amount that is already formatted.
            bindingSet.Bind(PaymentAmountLabel)
                .To(vm => vm.FormattedAmount);

            bindingSet.Apply();
        }
    }
}
