using System;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.Models.Wrappers;
using Cirrious.FluentLayouts.Touch;
using Foundation;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    /// <summary>
    /// Only the handle constructor exists, and it builds the view, then the constraints, then the
    /// bindings.
    /// </summary>
    public sealed class ProcessListCellCashInfoBlock : MvxTableViewCell
    {
        public AccountInfoBlockView Block { get; private set; }

        public ProcessListCellCashInfoBlock(IntPtr handle) : base(handle)
        {
            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        private void CreateView()
        {
            Block = new AccountInfoBlockView()
            {
                AccessibilityIdentifier = GetType().Name + "-Info",
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            ContentView.AddSubview(Block);
        }

        private void CreateConstraints()
        {
            ContentView.AddConstraints(new[]
            {
                Block.AtTopOf(ContentView),
                Block.AtBottomOf(ContentView),
                Block.AtRightOf(ContentView),
                Block.AtLeftOf(ContentView),
            });

            SetNeedsUpdateConstraints();
        }

        private void CreateBindings()
        {
            // DelayBind defers this until a DataContext is set.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<ProcessListCellCashInfoBlock, ProcessListWrapper>();
                // Each path goes through CashForm, then AccountInformation.
                set.Bind(Block).For(c => c.AccountNumberText).To(acc => acc.CashForm.AccountInformation.AccountNumber);
                set.Bind(Block).For(c => c.AccountHolders).To(acc => acc.CashForm.AccountInformation.AccountHolders);
                set.Bind(Block).For(c => c.AmountOwing).To(acc => acc.CashForm.AccountInformation.Balance).WithConversion(new CurrencyValueConverter());
                // TitleText shows the selected lender's Value, and AmountText shows the selected
                // vehicle's DisplayName.
                set.Bind(Block).For(c => c.TitleText).To(acc => acc.CashForm.AccountInformation.SelectedLender.Value);
                set.Bind(Block).For(c => c.AmountText).To(acc => acc.CashForm.AccountInformation.SelectedVehicle.DisplayName);
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
