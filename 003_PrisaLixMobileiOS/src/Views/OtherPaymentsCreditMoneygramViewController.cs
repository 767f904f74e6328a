/*
 * Displays the view model's Steps as a list whose rows are not selectable. CreateView sets up a
 * table with invisible separators and automatic row heights. CreateConstraints makes it fill the
 * view, and CreateBindings hands it a ProcessListTableViewSource whose items are Steps.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Sources;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Views;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class OtherPaymentsCreditMoneygramViewController : PushedNavigationViewController<OtherPaymentsCreditMoneygramViewModel>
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
            base.CreateView();
            // The top inset is the navigation bar height less 60 points, so a 90-point bar yields
            // 30 points; there is 20 points of room below the last row.
            _tableView = new UITableView
            {
                Source = new MvxTableViewSource(_tableView),
                SeparatorColor = UIColor.Clear,
                ContentInset = new UIEdgeInsets(DeviceInformation.GetNavigationBarHeight() - 60, 0, 20, 0),
                RowHeight = UITableView.AutomaticDimension,
                AllowsSelection = false,
                Bounces = false, // If there is an announcement, the table view doesn't need to roll.
            };
            _tableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), RootCellId);

            AddSubview(_tableView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            _tableView.Frame = View.Bounds;
            // Besides the frame set from the view's bounds, the edge constraints keep the table
            // sized to the view after layout changes.
            _tableView.AlignAllEdgesTo(View);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // The source takes the table and Steps as its items; the table is reloaded, then this
            // source replaces the one set in CreateView.
            _source = new ProcessListTableViewSource(_tableView)
            {
                ItemsSource = ViewModel.Steps
            };

            _tableView.ReloadData();
            _tableView.Source = _source;
        }
    }
}
