using System;
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.iOS.Views.Cells.Core;
using PrisaLix.Mobile.iOS.Themes.Resources;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register("TransactionHistoryEntryCell")]
    public sealed class TransactionHistoryEntryCell : MvxTableViewCell
    {
        public PaddedLabel PaymentDateLabel { get; internal set; }
        public PaddedLabel PaymentDescriptionLabel { get; internal set; }
        public PaddedLabel PaymentAmountLabel { get; internal set; }

        protected TransactionHistoryEntryCell(IntPtr handle) : base(handle)
        {
            init();
        }

        protected TransactionHistoryEntryCell() : base()
        {
            init();
        }

        /// <summary>
        /// The labels are added to the cell itself rather than ContentView, while every constraint
        /// below is pinned to ContentView.
        /// </summary>
        public void init()
        {
            PaymentDateLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };
            PaymentDescriptionLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };
            PaymentAmountLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };

            AddSubview(PaymentDateLabel);
            AddSubview(PaymentDescriptionLabel);
            AddSubview(PaymentAmountLabel);

            // The description label is pinned both below the date label and to the top of
            // ContentView, and the amount label is pinned both right of the description label and
            // to the left edge. Auto Layout must reconcile these pairs at layout time.
            ContentView.AddConstraints(new[]
            {
                PaymentDateLabel.AtTopOf(ContentView, 16),
                PaymentDateLabel.AtRightOf(ContentView),
                PaymentDateLabel.ToLeftOf(ContentView, 16),
                PaymentDateLabel.Height().GreaterThanOrEqualTo(21),

                PaymentDescriptionLabel.Below(PaymentDateLabel),
                PaymentDescriptionLabel.AtTopOf(ContentView, 16),
                PaymentDescriptionLabel.AtBottomOf(ContentView, 16),

                PaymentAmountLabel.ToRightOf(PaymentDescriptionLabel),
                PaymentAmountLabel.Below(PaymentDateLabel),
                PaymentAmountLabel.AtBottomOf(ContentView, 16),
                PaymentAmountLabel.AtLeftOf(ContentView, 16)
            });

            CreateBindings();
            SetNeedsUpdateConstraints();
            // Default selection style means a row highlights when tapped, unlike BaseCell, which
            // sets None.
            SelectionStyle = UITableViewCellSelectionStyle.Default;
        }

        public void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<TransactionHistoryEntryCell, PrisaLix.Mobile.Core.Models.TransactionHistoryCellItem>();
                // The amount and the date each go through their own converter, while the
                // description is shown as received.
                set.Bind(PaymentAmountLabel).For(paml => paml.Text).To(phe => phe.Amount).WithConversion(new LabelCurrencyValueConverter());
                set.Bind(PaymentDescriptionLabel).For(pdl => pdl.Text).To(phe => phe.PaymentDescription);
                set.Bind(PaymentDateLabel).For(pdl => pdl.Text).To(phe => phe.PaymentDate).WithConversion(new LabelDateValueConverter());
                set.Apply();
            });
        }
    }
}
