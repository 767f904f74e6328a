/*
 * Lists the document center's forms in a table that fills CustomGuide, and dismisses the keyboard
 * when the user taps anywhere. CreateBindings creates DocumentCenterTableSource with the view
 * model, binds its items to Forms, and then reloads the table once. A tap recognizer is created on
 * every appear and removed on disappear.
 */
using Cirrious.FluentLayouts.Touch;
using System;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed class DocumentCenterViewController : PushedNavigationViewController<DocumentCenterViewModel>
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        #pragma warning disable RCS1169 // Make field readonly
        /// <summary>
        /// The source is built in CreateBindings rather than CreateView because its constructor
        /// takes ViewModel.
        /// </summary>
        private MvxTableViewSource _source;
        private UITableView _tableView;
        private UITapGestureRecognizer _screenTapGestureRecognizer;
        #pragma warning restore RCS1169 // Make field readonly

        protected sealed override bool ScreenDisplaysLiveChatIcon => ViewModel.IsLiveChatAllowed;

        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // A new recognizer is created on every appear and stored, so ViewWillDisappear removes
            // that same instance. Its action ends editing on View, which closes any open keyboard.
            View.AddGestureRecognizer(_screenTapGestureRecognizer = new UITapGestureRecognizer(
                new Action<UITapGestureRecognizer>(sender => View.EndEditing(true))
            )
            {
                // With CancelsTouchesInView off, taps still reach the table's rows.
                CancelsTouchesInView = false
            });
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            _screenTapGestureRecognizer.CancelsTouchesInView = true;
            View.RemoveGestureRecognizer(_screenTapGestureRecognizer);
        }

        protected sealed override void CreateView()
        {
            base.CreateView();

            // View Setup
            View.BackgroundColor = UIColor.White;

            // Create Table View
            _tableView = new UITableView();
            View.AddSubview(_tableView);
        }

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            // Pinned on all four sides to CustomGuide, so the table fills the guide.
            _tableView.Top().EqualTo(CustomGuide.Top);
            _tableView.Left().EqualTo(CustomGuide.Left);
            _tableView.Right().EqualTo(CustomGuide.Right);
            _tableView.Bottom().EqualTo(CustomGuide.Bottom);
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            var set = this.CreateBindingSet<DocumentCenterViewController, DocumentCenterViewModel>();
            _source = new DocumentCenterTableSource(_tableView, UITableViewStyle.Plain, true, ViewModel);
            _tableView.Source = _source;
            // The source is bound without naming a property, so its default binding target is fed
            // from Forms.
            set.Bind(_source).To(vm => vm.Forms);
            set.Apply();
            // Reloads once after Apply so rows from the bound Forms are shown
            // immediately.
            _tableView.ReloadData();
        }
    }
}
