/*
 * Table cell that shows one Account inside an AccountInfoView and tints its content view while the
 * row is selected. Both constructors run init, which adds the inner view, pins it with an even
 * inset and only then binds it, because CreateBindings reaches into the inner view's labels. The
 * account's IsSelected is bound to the cell's Selected, and SetSelected recolours the content view
 * before passing the change on to UIKit.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.iOS.Views.Custom;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed class AccountDropdownViewCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("AccountDropdownViewCell");
        public static readonly Type ClassType = typeof(AccountDropdownViewCell);

        /// <summary>
        /// Each channel is an 8-bit value divided by 255 into the 0–1 range; 255/255 gives 1.0 on
        /// every channel, an opaque white for unselected rows.
        /// </summary>
        public static readonly UIColor NORMAL_COLOR = UIColor.FromDisplayP3(
            red: 255.0f / 255.0f,
            green: 255.0f / 255.0f,
            blue: 255.0f / 255.0f,
            alpha: 1
        );

        /// <summary>
        /// 124/255 is about 0.49 per channel, a mid gray shown while the row is selected.
        /// </summary>
        public static readonly UIColor SELECTED_COLOR = UIColor.FromDisplayP3(
            red: 124.0f / 255.0f,
            green: 124.0f / 255.0f,
            blue: 124.0f / 255.0f,
            alpha: 1
        );

        public AccountInfoView AccountInfoView;

        protected AccountDropdownViewCell(IntPtr handle) : base(handle)
        {
            init();
        }

        protected AccountDropdownViewCell()
        {
            init();
        }

        private void init()
        {
            AccountInfoView = new AccountInfoView();
            ContentView.AddSubview(AccountInfoView);

            // The same PADDING on all four edges makes the content view the inner view grown by
            // PADDING on each side.
            var padding = AccountInfoView.PADDING;
            ContentView.AddConstraints(
                AccountInfoView.AtTopOf(ContentView, padding),
                AccountInfoView.AtBottomOf(ContentView, padding),
                AccountInfoView.AtLeftOf(ContentView, padding),
                AccountInfoView.AtRightOf(ContentView, padding)
                );
            CreateBindings();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<AccountDropdownViewCell, Account>();
            bindingSet.Bind(this).For(v => v.Selected).To(vm => vm.IsSelected);
            bindingSet.Bind(AccountInfoView.AccountNameLabel).For(v => v.Text).To(vm => vm.NameOnAccount);
            bindingSet.Bind(AccountInfoView.AccountNumberLabel).For(v => v.Text).To(vm => vm.AccountNumber);
            bindingSet.Bind(AccountInfoView.ShortAccountNumberLabel).For(v => v.Text).To(vm => vm.ShortenedAccountNumber);
            bindingSet.Apply();
        }

        public sealed override void SetSelected(bool selected, bool animated)
        {
            // The colour is set on every call, animated or not; the animated flag only reaches the
            // base class.
            OnSelectionChanged(selected);
            base.SetSelected(selected, animated);
        }

        private void OnSelectionChanged(bool selected)
        {
            ContentView.BackgroundColor = selected ? SELECTED_COLOR : NORMAL_COLOR;
        }
    }
}
