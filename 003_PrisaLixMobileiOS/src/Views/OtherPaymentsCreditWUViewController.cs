using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.ItemSources;
using PrisaLix.Mobile.iOS.Bindings.Base;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Shows guidance for credit card payments through Western Union as table rows.
    /// </summary>
    public sealed class OtherPaymentsCreditWUViewController : PushedNavigationViewController<OtherPaymentsCreditWUViewModel>
    {
        private UITableView _payWUCreditTableView;
        private MvxTableViewSource _sourcePayCredit;

        protected sealed override bool ScreenDisplaysLiveChatIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            // _payWUCreditTableView is null inside its own initializer; the usable source is
            // _sourcePayCredit, set in CreateBindings.
            _payWUCreditTableView = new UITableView
            {
                Source = new MvxTableViewSource(_payWUCreditTableView),
                SeparatorColor = UIColor.Clear,
                ContentInset = new UIEdgeInsets(DeviceInformation.GetNavigationBarHeight() - 60, 0, 20, 0),
                RowHeight = UITableView.AutomaticDimension,
                AllowsSelection = false,
                Bounces = false, // If there is an announcement, the table view doesn't need to roll.
            };
            _payWUCreditTableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), RootCellId);

            AddSubview(_payWUCreditTableView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            _payWUCreditTableView.Frame = View.Bounds;
            _payWUCreditTableView.AlignAllEdgesTo(View);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            _sourcePayCredit = new MvxTableViewSource(_payWUCreditTableView)
            {
                ItemsSource = ViewModel.OtherPaymentCreditWUItems
            };

            // Information, BoldOmni, Image and Index rows use nib cells keyed by row type name.
            _payWUCreditTableView.RegisterNibForCellReuse(InformationSimpleTitleBodyView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Information));
            _payWUCreditTableView.RegisterNibForCellReuse(BoldOmniView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.BoldOmni));
            _payWUCreditTableView.RegisterNibForCellReuse(HyperlinkIconView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Image));
            _payWUCreditTableView.RegisterNibForCellReuse(IndexFooterItemView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Index));

            // The data is reloaded before the bound source is attached.
            _payWUCreditTableView.ReloadData();
            _payWUCreditTableView.Source = _sourcePayCredit;
        }
    }
}
