/*
 * Table cell for one scheduled recurring payment: the date on the left, the amount right-aligned,
 * and a one-point separator along the bottom. Both constructors run Initialize, which adds the
 * labels straight onto the cell and constrains them. It then places the separator from the cell's
 * current frame and binds everything to a RecurringPaymentScheduleCellItem.
 */
using Foundation;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using System;
using UIKit;
using CoreGraphics;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register(nameof(RecurringPaymentScheduleCell))]
    public sealed class RecurringPaymentScheduleCell : MvxTableViewCell
    {
        public UILabel PaymentAmountLabel { get; private set; }

        public UILabel PaymentDateLabel { get; private set; }

        public UIView CellSeparator { get; private set; }

        protected RecurringPaymentScheduleCell(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        public RecurringPaymentScheduleCell()
        {
            Initialize();
        }

        private void Initialize()
        {
            PaymentDateLabel = new PaddedLabel
            {
                TextColor = BaseColors.Black,
                Font = BaseFonts.TextOnLight
            };

            AddSubview(PaymentDateLabel);

            PaymentAmountLabel = new PaddedLabel
            {
                TextColor = BaseColors.Black,
                Font = BaseFonts.TextOnLight,
                TextAlignment = UITextAlignment.Right
            };

            AddSubview(PaymentAmountLabel);

            // The date label runs the full height from the left edge. The amount takes the space
            // to its right and shares its vertical centre, so only the date label sets the row's
            // height.
            this.AddConstraints(
                PaymentDateLabel.AtLeftOf(this),
                PaymentDateLabel.AtTopOf(this),
                PaymentDateLabel.AtBottomOf(this),

                PaymentAmountLabel.ToRightOf(PaymentDateLabel),
                PaymentAmountLabel.AtRightOf(this),
                PaymentAmountLabel.WithSameCenterY(PaymentDateLabel)
            );

            CellSeparator = new UIView
            {
                AutoresizingMask = UIViewAutoresizing.FlexibleWidth,
                BackgroundColor = BaseColors.LightestGray,
                Frame = new CGRect(0, Frame.Height - 1, Frame.Width, 1)
            };
            AddSubview(CellSeparator);
            CreateBindings();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<RecurringPaymentScheduleCell, PrisaLix.Mobile.Core.Models.RecurringPaymentScheduleCellItem>();

            bindingSet.Bind(PaymentDateLabel)
                .For(v => v.Text)
                .To(vm => vm.PaymentScheduleDate)
                .WithConversion(new UtcDateToTextConverter(), DateConstants.DateOnlyFormat);

            bindingSet.Bind(PaymentAmountLabel)
                .To(vm => vm.FormattedAmount);

            bindingSet.Apply();
        }
    }
}
