using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.ItemSources;
using PrisaLix.Mobile.iOS.Bindings.Base;
using PrisaLix.Mobile.iOS.Custom.Extensions;
using PrisaLix.Mobile.iOS.Layout;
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
    /// Lists guidance for paying by phone as table rows built from the view model's phone item
    /// source.
    /// </summary>
    public sealed class OtherPaymentsPhoneViewController : PushedNavigationViewController<OtherPaymentsPhoneViewModel>
    {
        private UITableView _tableView;
        private MvxTableViewSource _source;

        protected sealed override bool ScreenDisplaysLiveChatIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            // _tableView is still null inside its own initializer, so this first source has no
            // table; the real source is set in CreateBindings.
            _tableView = new UITableView
            {
                Source = new MvxTableViewSource(_tableView),
                SeparatorColor = UIColor.Clear,
                ContentInset = new UIEdgeInsets(DeviceInformation.GetNavigationBarHeight() - 60, 0, 20, 0),
                RowHeight = UITableView.AutomaticDimension,
                AllowsSelection = false,
                Bounces = false, // If there is an announcement, the table view doesn't need to roll.
            };
            // Plain cells are registered under the root id and the Number and IconBody row type
            // names; custom nibs are added at binding time.
            _tableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), RootCellId);
            _tableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Number));
            _tableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.IconBody));

            AddSubview(_tableView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // The frame is set first, then the edges are pinned so the table follows later size
            // changes.
            _tableView.Frame = View.Bounds;
            _tableView.AlignAllEdgesTo(View);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            _source = new MvxTableViewSource(_tableView)
            {
                ItemsSource = ViewModel.PhoneItemSource
            };

            // Reuse identifiers are the row type names, so each row's type must match one of the
            // registrations here or in CreateView.
            _tableView.RegisterNibForCellReuse(ReferralListView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Referral));
            _tableView.RegisterNibForCellReuse(BoldOmniView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.BoldOmni));
            _tableView.RegisterNibForCellReuse(HyperlinkIconView.Nib, nameof(PaymentSimpleTitleBodyItemSource.ViewRowType.Image));
            // The data is reloaded before the bound source is attached.
            _tableView.ReloadData();
            _tableView.Source = _source;
        }
    }
}
