/*
 * Shows the view model's Steps in a table whose rows cannot be selected. CreateView creates the
 * table with clear separators and self-sizing rows. CreateConstraints spreads it across the whole
 * view. CreateBindings builds a ProcessListTableViewSource over Steps and sets it as the table's
 * source.
 */
using Foundation;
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
            base.CreateView();
            // The top inset equals the navigation bar height minus 60 points, for instance 50
            // points for a 110-point bar; the bottom inset is 20 points.
            _payWUCreditTableView = new UITableView
            {
                Source = new MvxTableViewSource(_payWUCreditTableView),
                SeparatorColor = UIColor.Clear,
                ContentInset = new UIEdgeInsets(DeviceInformation.GetNavigationBarHeight() - 60, 0, 20, 0),
                RowHeight = UITableView.AutomaticDimension,
                AllowsSelection = false,
                Bounces = false, // If there is an announcement, the table view doesn't need to roll.
            };
            // Plain standard cells are registered under RootCellId from the base class.
            _payWUCreditTableView.RegisterClassForCellReuse(typeof(MvxStandardTableViewCell), RootCellId);

            AddSubview(_payWUCreditTableView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // The frame starts at the view's bounds, and AlignAllEdgesTo then constrains every
            // edge to the view.
            _payWUCreditTableView.Frame = View.Bounds;
            _payWUCreditTableView.AlignAllEdgesTo(View);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // The process list source serves Steps, and it replaces the source set in CreateView
            // after the reload.
            _sourcePayCredit = new ProcessListTableViewSource(_payWUCreditTableView)
            {
                ItemsSource = ViewModel.Steps
            };

            _payWUCreditTableView.ReloadData();
            _payWUCreditTableView.Source = _sourcePayCredit;
        }
    }
}
