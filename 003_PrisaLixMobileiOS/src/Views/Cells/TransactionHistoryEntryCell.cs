/*
 * Table cell for one transaction: a date label across the top, and under it a description at the
 * left and an amount at the right, bound to a TransactionHistoryCellItem. Both constructors run
 * the same init, which builds the labels, adds constraints, sets up bindings and keeps the default
 * selection highlight.
 */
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
        /// <summary>
        /// Internal setters let code in this assembly replace a label, but the constraints and
        /// bindings hold the instances created in init.
        /// </summary>
        public PaddedLabel PaymentDateLabel { get; internal set; }
        public PaddedLabel PaymentDescriptionLabel { get; internal set; }
        public PaddedLabel PaymentAmountLabel { get; internal set; }

        /// <summary>
        /// Both constructors build the cell the same way, so cells made from a native handle get
        /// their labels too.
        /// </summary>
        protected TransactionHistoryEntryCell(IntPtr handle) : base(handle)
        {
            init();
        }

        protected TransactionHistoryEntryCell() : base()
        {
            init();
        }

        /// <summary>
        /// The labels are added to ContentView, which every constraint below is pinned to.
        /// </summary>
        public void init()
        {
            PaymentDateLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };
            PaymentDescriptionLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };
            PaymentAmountLabel = new PaddedLabel { TranslatesAutoresizingMaskIntoConstraints = false };

            ContentView.AddSubview(PaymentDateLabel);
            ContentView.AddSubview(PaymentDescriptionLabel);
            // The labels must be added before the constraints, since constraints between views
            // need a shared ancestor. The pins below give a content height of at least 16 + 21 +
            // description height + 16, so a 20-point description needs 73 points.
            ContentView.AddSubview(PaymentAmountLabel);

            // The date spans the top; below it the description sits at the left edge and the
            // amount right of it, at the right edge.
            ContentView.AddConstraints(new[]
            {
                PaymentDateLabel.AtTopOf(ContentView, 16),
                PaymentDateLabel.AtRightOf(ContentView),
                PaymentDateLabel.AtLeftOf(ContentView, 16),
                PaymentDateLabel.Height().GreaterThanOrEqualTo(21),

                PaymentDescriptionLabel.Below(PaymentDateLabel),
                PaymentDescriptionLabel.AtLeftOf(ContentView, 16),
                PaymentDescriptionLabel.AtBottomOf(ContentView, 16),

                PaymentAmountLabel.ToRightOf(PaymentDescriptionLabel),
                PaymentAmountLabel.Below(PaymentDateLabel),
                PaymentAmountLabel.AtBottomOf(ContentView, 16),
                PaymentAmountLabel.AtRightOf(ContentView, 16)
            });

            CreateBindings();
            SetNeedsUpdateConstraints();
            // Default keeps the standard tap highlight, unlike BaseCell, which sets None.
            SelectionStyle = UITableViewCellSelectionStyle.Default;
        }

        public void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<TransactionHistoryEntryCell, PrisaLix.Mobile.Core.Models.TransactionHistoryCellItem>();
                // The amount and the date go through label-specific currency and date converters,
                // while the description is shown as it is.
                set.Bind(PaymentAmountLabel).For(paml => paml.Text).To(phe => phe.Amount).WithConversion(new LabelCurrencyValueConverter());
                set.Bind(PaymentDescriptionLabel).For(pdl => pdl.Text).To(phe => phe.PaymentDescription);
                set.Bind(PaymentDateLabel).For(pdl => pdl.Text).To(phe => phe.PaymentDate).WithConversion(new LabelDateValueConverter());
                set.Apply();
            });
        }
    }
}
