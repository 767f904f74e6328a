/*
 * Row cell wrapping an AccountInfoBlockView that fills the content view. The view is handed the
 * row's cash payment details, and the row's Style decides whether the cell is hidden. The handle
 * constructor is the only entry point and runs view, constraints and bindings in that order.
 */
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

            // Asks UIKit to run a constraint update pass on the next layout cycle, after the
            // constraints above were added.
            SetNeedsUpdateConstraints();
        }

        private void CreateBindings()
        {
            this.DelayBind(() =>
            {
                // The source paths below are strings, so the compiler does not check them against
                // ProcessListWrapper; renaming CashPaymentDetails there would break these bindings
                // without a build error.
                var set = this.CreateBindingSet<ProcessListCellCashInfoBlock, ProcessListWrapper>();
                // The block binds its captions and values to the row's cash payment details
                // (ProcessListCellItem.CashPaymentDetails), given as its data and its view model.
                set.Bind(Block).For(c => c.DataContext).To("CashPaymentDetails");
                set.Bind(Block).For("ViewModel").To("CashPaymentDetails");
                set.Bind(this).For(v => v.Hidden).To(hc => hc.Style).WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
