/*
 * A region picker whose whole view is a table filled from the view model's choices. A picked row
 * runs the view model's selection command. The selected region bound into SelectedRegion is put
 * first in the table, on the main thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Util;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Cells;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ContactInfoGeoRegionViewController : PushedNavigationViewController<ContactInfoGeoRegionViewModel>
    {
        MvxTableViewSource dataSource;
        UITableView table;

        protected sealed override bool ScreenDisplaysLiveChatIcon => false;

        /// <summary>
        /// The height the safe area leaves out at the top and bottom of the screen.
        /// </summary>
        nfloat TopAndBottomSafeAreaHeights => View.SafeAreaInsets.Top + View.SafeAreaInsets.Bottom;

        public string SelectedRegion
        {
            // Reads the first row, where UpdateSelected puts the latest value. It is null when
            // there is no source or the items are not a List<string>.
            get => (dataSource?.ItemsSource as List<string>)?.FirstOrDefault();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The update is posted to the main thread and not awaited, so the setter returns
                // before the table changes.
                Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() => UpdateSelected(value));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSelected(string value)
        {
            // The items must be a List<string>. A copy gets the value at the front, so ["B", "C"]
            // with "A" becomes ["A", "B", "C"], and each new value is added in front again.
            var copy = (dataSource.ItemsSource as List<string>).ToList();
            copy.Insert(0, value);

            dataSource.ItemsSource = copy;
            table.ReloadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateView()
        {
            base.CreateView();
            // The safe-area heights come from the view that base.CreateView left, before the table
            // replaces it. On a 400 by 800 screen the frame starts at x 12 and y 468 (800 minus
            // 320, minus 12), is 376 wide, and is 800 minus the safe area tall.
            table = new UITableView
            {
                EstimatedSectionHeaderHeight = 80,
                SectionHeaderHeight = UITableView.AutomaticDimension,
                RowHeight = UITableView.AutomaticDimension,
                EstimatedRowHeight = 200,
                Frame = new CGRect(12, (int)(UIScreen.MainScreen.Bounds.Height - (UIScreen.MainScreen.Bounds.Height * .4)) - 12, UIScreen.MainScreen.Bounds.Width - 24, UIScreen.MainScreen.Bounds.Height - TopAndBottomSafeAreaHeights),
                BackgroundColor = Theme.Shared.Background,
                TranslatesAutoresizingMaskIntoConstraints = true
            };
            dataSource = new MvxSimpleTableViewSource(table, typeof(ContactInfoRegionTableViewCell), ContactInfoRegionTableViewCell.Key);
            table.Source = dataSource;
            table.RegisterClassForCellReuse(typeof(ContactInfoRegionTableViewCell), ContactInfoRegionTableViewCell.Key);
            table.SeparatorStyle = UITableViewCellSeparatorStyle.None;

            // The table becomes the controller's whole view and is laid out by its frame, and
            // CreateConstraints adds nothing.
            View = table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateConstraints()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<ContactInfoGeoRegionViewController, ContactInfoGeoRegionViewModel>();
            set.Bind(dataSource).To(vm => vm.RegionChoices);
            // The identity converter passes the region through unchanged to SelectedRegion.
            set.Bind(this).For(nameof(SelectedRegion)).To(vm => vm.SelectedGeoRegion).WithConversion(new DelegateValueConverter<string, string>(x => x), null);
            set.Apply();
            // A picked row hands back what its choice stands for.
            dataSource.SelectedItemChanged += (sender, e) => ((ContactInfoGeoRegionViewModel)ViewModel).RegionSelectedCommand.Execute((dataSource.SelectedItem as Core.Models.ChoiceItemViewData)?.Value);
            // The table is shown and reloaded after the bindings apply, so its first display has
            // the bound rows.
            table.Hidden = false;
            table.ReloadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactInfoGeoRegionViewController()
        {
        }
    }
}
