// Stand-in for MvvmCross (not served here): table and collection view sources bound to an items
// source. One row (item) per element of ItemsSource; each cell gets its item as DataContext; a
// selected row runs SelectionChangedCommand with its item. A collection that raises
// CollectionChanged reloads the table.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding.Extensions;
using UIKit;

namespace MvvmCross.Platforms.Ios.Binding.Views
{
    /// <summary>
    /// Both sources show a single section whose rows or items are found by enumerating ItemsSource
    /// each time, counted for the row count and walked up to the row index for each cell, with the
    /// section number ignored. Subclasses choose the cell by overriding GetOrCreateCellFor, and
    /// GetCell then hands the item to any cell that consumes data. Setting a different ItemsSource,
    /// or a change raised by the collection, reloads the whole view.
    /// </summary>
    public class MvxTableViewSource : UITableViewSource
    {
        private const string DefaultCellIdentifier = "MvxTableViewSourceCell";
        private IEnumerable _itemsSource;

        public MvxTableViewSource(UITableView tableView)
        {
            TableView = tableView;
        }

        protected UITableView TableView { get; }

        public ICommand SelectionChangedCommand { get; set; }

        public object SelectedItem { get; private set; }

        public event EventHandler SelectedItemChanged;

        public virtual IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value))
                    return;
                if (_itemsSource is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                // The stub subscribes with a plain += handler, so the collection keeps this source
                // reachable until ItemsSource is replaced; MvvmCross itself subscribes weakly
                // here, and the collection view source below does the same as this stub.
                if (_itemsSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnCollectionChanged;
                ReloadTableData();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => ReloadTableData();

        public virtual void ReloadTableData() => TableView?.ReloadData();

        public override nint NumberOfSections(UITableView tableView) => 1;

        public override nint RowsInSection(UITableView tableview, nint section) => ItemsSource?.Count() ?? 0;

        protected virtual object GetItemAt(NSIndexPath indexPath) => ItemsSource?.ElementAt((int)indexPath.Row);

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            var cell = GetOrCreateCellFor(tableView, indexPath, item);
            if (cell is IMvxDataConsumer consumer)
                consumer.DataContext = item;
            return cell;
        }

        /// <summary>The cell for the row; without a subclass, a standard cell that shows the item as text.</summary>
        protected virtual UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
            => tableView.DequeueReusableCell(DefaultCellIdentifier)
               ?? new MvxStandardTableViewCell((string)null, UITableViewCellStyle.Default, new NSString(DefaultCellIdentifier));

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            SelectedItem = item;
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            var command = SelectionChangedCommand;
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }
    }

    /// <summary>A table source whose cells are all of one class, registered under one identifier.</summary>
    public class MvxSimpleTableViewSource : MvxTableViewSource
    {
        private readonly NSString _cellIdentifier;

        public MvxSimpleTableViewSource(UITableView tableView, Type cellType, string cellIdentifier = null)
            : base(tableView)
        {
            _cellIdentifier = new NSString(cellIdentifier ?? cellType.Name);
            tableView.RegisterClassForCellReuse(cellType, _cellIdentifier);
        }

        protected virtual NSString CellIdentifier => _cellIdentifier;

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
            => tableView.DequeueReusableCell(CellIdentifier, indexPath);
    }

    /// <summary>A table source of standard cells (title and detail lines) made from binding text.</summary>
    public class MvxStandardTableViewSource : MvxTableViewSource
    {
        private const string StandardCellIdentifier = "MvxStandardTableViewSourceCell";
        private readonly string _bindingText;
        private readonly UITableViewCellStyle _cellStyle;
        private readonly NSString _cellIdentifier;
        private readonly UITableViewCellAccessory _accessory;

        public MvxStandardTableViewSource(UITableView tableView)
            : this(tableView, UITableViewCellStyle.Default, new NSString(StandardCellIdentifier), null)
        {
        }

        public MvxStandardTableViewSource(UITableView tableView, string bindingText)
            : this(tableView, UITableViewCellStyle.Default, new NSString(StandardCellIdentifier), bindingText)
        {
        }

        public MvxStandardTableViewSource(UITableView tableView, UITableViewCellStyle style, NSString cellIdentifier, string bindingText, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(tableView)
        {
            _cellStyle = style;
            _cellIdentifier = cellIdentifier;
            _bindingText = bindingText;
            _accessory = tableViewCellAccessory;
        }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
            => tableView.DequeueReusableCell(_cellIdentifier)
               ?? new MvxStandardTableViewCell(_bindingText, _cellStyle, _cellIdentifier, _accessory);
    }

    public class MvxCollectionViewSource : UICollectionViewSource
    {
        private IEnumerable _itemsSource;

        public MvxCollectionViewSource(UICollectionView collectionView)
        {
            CollectionView = collectionView;
        }

        public MvxCollectionViewSource(UICollectionView collectionView, NSString defaultCellIdentifier)
            : this(collectionView)
        {
            DefaultCellIdentifier = defaultCellIdentifier;
        }

        protected UICollectionView CollectionView { get; }

        protected NSString DefaultCellIdentifier { get; }

        public ICommand SelectionChangedCommand { get; set; }

        public object SelectedItem { get; private set; }

        public virtual IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value))
                    return;
                if (_itemsSource is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnCollectionChanged;
                ReloadData();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => ReloadData();

        public virtual void ReloadData() => CollectionView?.ReloadData();

        public override nint NumberOfSections(UICollectionView collectionView) => 1;

        public override nint GetItemsCount(UICollectionView collectionView, nint section) => ItemsSource?.Count() ?? 0;

        protected virtual object GetItemAt(NSIndexPath indexPath) => ItemsSource?.ElementAt((int)indexPath.Row);

        public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            var cell = GetOrCreateCellFor(collectionView, indexPath, item);
            if (cell is IMvxDataConsumer consumer)
                consumer.DataContext = item;
            return cell;
        }

        protected virtual UICollectionViewCell GetOrCreateCellFor(UICollectionView collectionView, NSIndexPath indexPath, object item)
            => (UICollectionViewCell)collectionView.DequeueReusableCell(DefaultCellIdentifier, indexPath);

        public override void ItemSelected(UICollectionView collectionView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            SelectedItem = item;
            var command = SelectionChangedCommand;
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }
    }
}
