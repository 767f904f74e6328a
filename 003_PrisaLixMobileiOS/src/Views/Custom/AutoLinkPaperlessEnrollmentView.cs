/*
 * Lays out a paperless-enrollment section inside a base stack view. It shows a title with a left
 * icon, a linked-account description, a selection heading, a select-all switch, and a table of
 * linked accounts framed by two 1-point spacers. CreateView appends these to the inherited
 * stackView in display order, CreateConstraints sizes the table and spacers, and CreateBindings
 * fills them from an AutoLinkPaperlessEnrollmentData model rather than a view model.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using PrisaLix.Mobile.iOS.Views.Base.TableViews;
using PrisaLix.Mobile.iOS.Views.Custom.TableViewCells;
using MvvmCross.Binding.BindingContext;
using UIKit;
using MvvmCross.Platforms.Ios.Binding;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed partial class AutoLinkPaperlessEnrollmentView : BaseStackView<AutoLinkPaperlessEnrollmentData>
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        #pragma warning disable RCS1169
        /// <summary>
        /// These views are created in CreateView, and CreateConstraints and CreateBindings read
        /// them afterwards. They are null until CreateView has run.
        /// </summary>
        private LabelWithLeftIcon _enrollInPaperlessLabelWithIcon;
        private PaddedTextView _linkedAccountText;
        private LabelAndSwitchView _selectAllSwitch;
        private PaddedLabel _selectVehiclesLabel;
        private UIView _tableBottomSpacerView;
        private UIView _tableTopSpacerView;
        private BindableTableView _tableView;
        #pragma warning restore RCS1169

        /// <summary>
        /// Passes false to the base constructor and whitens the scroll view as soon as the view is
        /// built; CreateView sets the same color again.
        /// </summary>
        public AutoLinkPaperlessEnrollmentView() : base(false)
        {
            ScrollView.BackgroundColor = UIColor.White;
        }

        protected sealed override void CreateView()
        {
            ScrollView.BackgroundColor = UIColor.White;

            _enrollInPaperlessLabelWithIcon = new LabelWithLeftIcon(GeneralStyle.WhitespaceDefaultMargin);
            _enrollInPaperlessLabelWithIcon.AccessibilityIdentifier = AutoLinkPaperlessAccessibility.EnrollInPaperlessLabel;
            stackView.Add(_enrollInPaperlessLabelWithIcon);

            _linkedAccountText = new PaddedTextView();
            _linkedAccountText.AccessibilityIdentifier = AutoLinkPaperlessAccessibility.LinkedVehicleDescription;
            stackView.Add(_linkedAccountText);

            _selectVehiclesLabel = new PaddedLabel();
            _selectVehiclesLabel.AccessibilityIdentifier = AutoLinkPaperlessAccessibility.SelectVehiclesLabel;
            stackView.Add(_selectVehiclesLabel);

            _selectAllSwitch = new LabelAndSwitchView(vertical: false);
            _selectAllSwitch.AccessibilityIdentifier = AutoLinkPaperlessAccessibility.SelectAllLabel;
            stackView.Add(_selectAllSwitch);

            _tableTopSpacerView = new UIView();
            stackView.Add(_tableTopSpacerView);

            _tableView = new BindableTableView();
            // The table's rows come from LinkedVehicleTableViewSource, which is fed by the
            // LinkedAccounts binding.
            _tableView.Source = new LinkedVehicleTableViewSource(_tableView, UITableViewStyle.Plain);
            _tableView.ShouldIndicateScroll = RowScrollContainer.ALWAYS;
            _tableView.IndicatorStyle = UIScrollViewIndicatorStyle.Black;
            _tableView.Bounces = false;
            // Scrolling and bouncing are turned off, so the table itself never scrolls.
            _tableView.ScrollEnabled = false;
            stackView.Add(_tableView);

            _tableBottomSpacerView = new UIView();
            stackView.Add(_tableBottomSpacerView);
        }

        protected sealed override void CreateConstraints()
        {
            // The table matches View's width. Each spacer matches this view's width and is 1 point
            // tall, framing the table above and below.
            _tableView.Width().EqualTo(View.Width());
            this.AddConstraints(_tableTopSpacerView.WithSameWidth(this), _tableTopSpacerView.Height().EqualTo(1));
            this.AddConstraints(_tableBottomSpacerView.WithSameWidth(this), _tableBottomSpacerView.Height().EqualTo(1));
        }

        /// <summary>
        /// Left empty because each element's accessibility identifier is already assigned in
        /// CreateView.
        /// </summary>
        protected sealed override void CreateElementIds()
        {
            // Do nothing
        }

        protected sealed override void CreateBindings()
        {
            // The bindings target the data model type. They all take effect only when Apply runs
            // at the end.
            var set = this.CreateBindingSet<AutoLinkPaperlessEnrollmentView, AutoLinkPaperlessEnrollmentData>();
            set.Bind(_enrollInPaperlessLabelWithIcon.Label).To(vm => vm.PaperlessTitle);
            set.Bind(_linkedAccountText).To(vm => vm.PaperlessBlurb);            
            set.Bind(_selectVehiclesLabel).To(vm => vm.PaperlessSelectionHeading);
            set.Bind(_selectAllSwitch.Switch).For(c => c.BindOn()).To(vm => vm.SelectAllToggle);
            set.Bind(_selectAllSwitch.Label).To(vm => vm.SelectAllText);
            // Rows come from LinkedAccounts; the select-all switch is bound separately to
            // SelectAllToggle.
            set.Bind(_tableView).For(v => v.ItemsSource).To(vm => vm.LinkedAccounts);
            set.Apply();
        }
    }
}
