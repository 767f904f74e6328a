// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: table views, cells and sources. A
// table asks its source for sections, rows, headers and cells when it is laid out after a reload
// (every row counts as on screen); a touched row is selected through the source.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UINib : NSObject
    {
        UINib(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static UINib FromName(string name, NSBundle bundle)
        {
            // The bundle is ignored and no nib file is read here; UIKit loads the nib from the
            // bundle.
            return new UINib(name);
        }

        /// <summary>
        /// No nib files here: the view is the managed class registered (or named) as the nib.
        /// </summary>
        public NSObject[] Instantiate(NSObject ownerOrNil, NSDictionary optionsOrNil)
        {
            var type = new ObjCRuntime.Class(Name).Type;
            var view = type == null ? null : ViewFactory.Create(type, null);
            view?.AwakeFromNib();
            return view == null ? new NSObject[0] : new[] { view };
        }
    }

    /// <summary>
    /// Makes the views that the system creates on its own (registered cells, nib views).
    /// </summary>
    internal static class ViewFactory
    {
        public static NSObject Create(Type type, string reuseIdentifier)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            NSObject obj;
            var handleCtor = type.GetConstructor(flags, null, new[] { typeof(IntPtr) }, null);
            var reuseCtor = type.GetConstructor(flags, null, new[] { typeof(UITableViewCellStyle), typeof(string) }, null);
            if (handleCtor != null)
            {
                obj = (NSObject)handleCtor.Invoke(new object[] { IntPtr.Zero });
            }
            else if (reuseCtor != null)
            {
                obj = (NSObject)reuseCtor.Invoke(new object[] { UITableViewCellStyle.Default, reuseIdentifier });
            }
            else if (type.GetConstructor(flags, null, new[] { typeof(CGRect) }, null) is ConstructorInfo frameCtor)
            {
                obj = (NSObject)frameCtor.Invoke(new object[] { CGRect.Empty });
            }
            else
            {
                obj = (NSObject)Activator.CreateInstance(type, true);
            }
            switch (obj)
            {
                case UITableViewCell cell when cell.ReuseIdentifier == null:
                    cell.ReuseIdentifier = reuseIdentifier;
                    break;
                case UITableViewHeaderFooterView header when header.ReuseIdentifier == null:
                    header.ReuseIdentifier = reuseIdentifier;
                    break;
                case UICollectionReusableView reusable when reusable.ReuseIdentifier == null:
                    reusable.ReuseIdentifier = reuseIdentifier;
                    break;
            }
            return obj;
        }
    }

    public class UITableViewCell : UIView
    {
        UILabel _textLabel;
        UILabel _detailTextLabel;
        UIImageView _imageView;
        UIView _accessoryView;

        public UITableViewCell()
            : this(UITableViewCellStyle.Default, (string)null)
        {
        }

        public UITableViewCell(CGRect frame)
            : base(frame)
        {
            AddContentView();
        }

        public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier)
        {
            Style = style;
            ReuseIdentifier = reuseIdentifier;
            AddContentView();
        }

        public UITableViewCell(UITableViewCellStyle style, NSString reuseIdentifier)
            : this(style, reuseIdentifier?.ToString())
        {
        }

        public UITableViewCell(IntPtr handle)
            : base(handle)
        {
            AddContentView();
        }

        protected UITableViewCell(NSObjectFlag t)
            : base(t)
        {
            AddContentView();
        }

        public UITableViewCell(NSCoder coder)
            : base(coder)
        {
            AddContentView();
        }

        void AddContentView()
        {
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public UITableViewCellStyle Style { get; }

        public virtual string ReuseIdentifier { get; internal set; }

        public virtual UIView ContentView { get; private set; }

        public virtual UILabel TextLabel => _textLabel ??= AddLabel();

        public virtual UILabel DetailTextLabel => Style == UITableViewCellStyle.Default ? null : _detailTextLabel ??= AddLabel();

        public virtual UIImageView ImageView
        {
            get
            {
                if (_imageView == null)
                {
                    _imageView = new UIImageView();
                    ContentView.InsertSubview(_imageView, 0);
                }
                return _imageView;
            }
        }

        UILabel AddLabel()
        {
            var label = new UILabel();
            ContentView.AddSubview(label);
            return label;
        }

        public virtual UITableViewCellAccessory Accessory { get; set; }

        public virtual UIView AccessoryView
        {
            get => _accessoryView;
            set
            {
                _accessoryView?.RemoveFromSuperview();
                _accessoryView = value;
                if (value != null)
                {
                    AddSubview(value);
                }
            }
        }

        public virtual UITableViewCellSelectionStyle SelectionStyle { get; set; } = UITableViewCellSelectionStyle.Default;

        public virtual UIView SelectedBackgroundView { get; set; }

        public virtual UIView BackgroundView { get; set; }

        public virtual UIEdgeInsets SeparatorInset { get; set; }

        public virtual nint IndentationLevel { get; set; }

        public virtual bool Selected
        {
            get => _selected;
            set => SetSelected(value, false);
        }

        bool _selected;

        public virtual bool Highlighted { get; set; }

        public virtual bool Editing { get; set; }

        public virtual void SetSelected(bool selected, bool animated)
        {
            // Only the flag is stored; the cell's look does not change as it does in UIKit.
            _selected = selected;
        }

        public virtual void SetHighlighted(bool highlighted, bool animated)
        {
            Highlighted = highlighted;
        }

        public virtual void PrepareForReuse()
        {
        }
    }

    public class UITableViewHeaderFooterView : UIView
    {
        UILabel _textLabel;

        public UITableViewHeaderFooterView()
        {
            AddContentView();
        }

        public UITableViewHeaderFooterView(NSString reuseIdentifier)
        {
            ReuseIdentifier = reuseIdentifier?.ToString();
            AddContentView();
        }

        public UITableViewHeaderFooterView(CGRect frame)
            : base(frame)
        {
            AddContentView();
        }

        public UITableViewHeaderFooterView(IntPtr handle)
            : base(handle)
        {
            AddContentView();
        }

        protected UITableViewHeaderFooterView(NSObjectFlag t)
            : base(t)
        {
            AddContentView();
        }

        void AddContentView()
        {
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public virtual string ReuseIdentifier { get; internal set; }

        public virtual UIView ContentView { get; private set; }

        public virtual UILabel TextLabel
        {
            get
            {
                if (_textLabel == null)
                {
                    _textLabel = new UILabel();
                    ContentView.AddSubview(_textLabel);
                }
                return _textLabel;
            }
        }

        public virtual UILabel DetailTextLabel => null;

        public virtual UIView BackgroundView { get; set; }

        public virtual void PrepareForReuse()
        {
        }
    }

    public interface IUITableViewDataSource
    {
    }

    public interface IUITableViewDelegate : IUIScrollViewDelegate
    {
    }

    /// <summary>
    /// The table's data source and delegate in one.
    /// </summary>
    public class UITableViewSource : UIScrollViewDelegate, IUITableViewDataSource, IUITableViewDelegate
    {
        public UITableViewSource()
        {
        }

        public UITableViewSource(IntPtr handle)
            : base(handle)
        {
        }

        protected UITableViewSource(NSObjectFlag t)
        {
        }

        public virtual nint NumberOfSections(UITableView tableView) => 1;

        public virtual nint RowsInSection(UITableView tableview, nint section) => 0;

        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => null;

        public virtual string TitleForHeader(UITableView tableView, nint section) => null;

        public virtual string TitleForFooter(UITableView tableView, nint section) => null;

        public virtual UIView GetViewForHeader(UITableView tableView, nint section) => null;

        public virtual UIView GetViewForFooter(UITableView tableView, nint section) => null;

        public virtual nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath) => tableView.RowHeight;

        public virtual nfloat EstimatedHeight(UITableView tableView, NSIndexPath indexPath) => tableView.EstimatedRowHeight;

        public virtual nfloat GetHeightForHeader(UITableView tableView, nint section) => tableView.SectionHeaderHeight;

        public virtual nfloat GetHeightForFooter(UITableView tableView, nint section) => tableView.SectionFooterHeight;

        public virtual NSIndexPath WillSelectRow(UITableView tableView, NSIndexPath indexPath) => indexPath;

        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
        }

        public virtual void RowDeselected(UITableView tableView, NSIndexPath indexPath)
        {
        }

        public virtual bool ShouldHighlightRow(UITableView tableView, NSIndexPath rowIndexPath) => true;

        public virtual void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
        }

        public virtual void CellDisplayingEnded(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
        }

        public virtual void WillDisplayHeaderView(UITableView tableView, UIView headerView, nint section)
        {
        }

        public virtual void HeaderViewDisplayingEnded(UITableView tableView, UIView headerView, nint section)
        {
        }

        public virtual void WillDisplayFooterView(UITableView tableView, UIView footerView, nint section)
        {
        }

        public virtual bool CanEditRow(UITableView tableView, NSIndexPath indexPath) => false;

        public virtual void CommitEditingStyle(UITableView tableView, UITableViewCellEditingStyle editingStyle, NSIndexPath indexPath)
        {
        }

        public virtual void AccessoryButtonTapped(UITableView tableView, NSIndexPath indexPath)
        {
        }
    }

    public class UITableView : UIScrollView
    {
        public static readonly nfloat AutomaticDimension = -1;

        readonly Dictionary<string, Type> _cellClasses = new Dictionary<string, Type>();
        readonly Dictionary<string, UINib> _cellNibs = new Dictionary<string, UINib>();
        readonly Dictionary<string, Type> _headerClasses = new Dictionary<string, Type>();
        readonly Dictionary<string, List<UIView>> _reusable = new Dictionary<string, List<UIView>>();
        readonly List<TableSection> _sections = new List<TableSection>();
        UITableViewSource _source;
        UIView _tableHeaderView;
        UIView _tableFooterView;
        NSIndexPath _selected;
        bool _dirty = true;

        public UITableView()
        {
        }

        public UITableView(CGRect frame)
            : base(frame)
        {
        }

        public UITableView(CGRect frame, UITableViewStyle style)
            : base(frame)
        {
            Style = style;
        }

        public UITableView(IntPtr handle)
            : base(handle)
        {
        }

        protected UITableView(NSObjectFlag t)
            : base(t)
        {
        }

        public UITableView(NSCoder coder)
            : base(coder)
        {
        }

        public UITableViewStyle Style { get; }

        public virtual UITableViewSource Source
        {
            get => _source;
            set
            {
                _source = value;
                _dirty = true;
            }
        }

        public virtual IUITableViewDataSource DataSource
        {
            get => _source;
            // Data source and delegate share the one source field here, so assigning a data source
            // that is not a UITableViewSource clears both, while UIKit keeps the two apart.
            set => Source = value as UITableViewSource;
        }

        public virtual new IUITableViewDelegate Delegate
        {
            get => _source;
            // A delegate that is not a UITableViewSource is ignored here, and the current source
            // stays.
            set => Source = value as UITableViewSource ?? _source;
        }

        internal override UIScrollViewDelegate ScrollDelegate => _source ?? base.ScrollDelegate;

        public virtual nfloat RowHeight { get; set; } = AutomaticDimension;

        public virtual nfloat EstimatedRowHeight { get; set; } = AutomaticDimension;

        public virtual nfloat SectionHeaderHeight { get; set; } = AutomaticDimension;

        public virtual nfloat SectionFooterHeight { get; set; } = AutomaticDimension;

        public virtual nfloat EstimatedSectionHeaderHeight { get; set; } = AutomaticDimension;

        public virtual nfloat EstimatedSectionFooterHeight { get; set; } = AutomaticDimension;

        public virtual nfloat SectionHeaderTopPadding { get; set; }

        public virtual UITableViewCellSeparatorStyle SeparatorStyle { get; set; } = UITableViewCellSeparatorStyle.SingleLine;

        public virtual UIColor SeparatorColor { get; set; }

        public virtual UIEdgeInsets SeparatorInset { get; set; }

        public virtual bool AllowsSelection { get; set; } = true;

        public virtual bool AllowsMultipleSelection { get; set; }

        public virtual bool Editing { get; set; }

        public virtual UIView BackgroundView { get; set; }

        public virtual UIView TableHeaderView
        {
            get => _tableHeaderView;
            set
            {
                _tableHeaderView?.RemoveFromSuperview();
                _tableHeaderView = value;
                if (value != null)
                {
                    AddSubview(value);
                }
            }
        }

        public virtual UIView TableFooterView
        {
            get => _tableFooterView;
            set
            {
                _tableFooterView?.RemoveFromSuperview();
                _tableFooterView = value;
                if (value != null)
                {
                    AddSubview(value);
                }
            }
        }

        public virtual void RegisterClassForCellReuse(Type cellType, string reuseIdentifier)
        {
            _cellClasses[reuseIdentifier] = cellType;
        }

        public virtual void RegisterClassForCellReuse(Type cellType, NSString reuseIdentifier)
        {
            RegisterClassForCellReuse(cellType, reuseIdentifier.ToString());
        }

        public virtual void RegisterNibForCellReuse(UINib nib, string reuseIdentifier)
        {
            _cellNibs[reuseIdentifier] = nib;
        }

        public virtual void RegisterNibForCellReuse(UINib nib, NSString reuseIdentifier)
        {
            RegisterNibForCellReuse(nib, reuseIdentifier.ToString());
        }

        public virtual void RegisterClassForHeaderFooterViewReuse(Type aClass, string reuseIdentifier)
        {
            _headerClasses[reuseIdentifier] = aClass;
        }

        public virtual void RegisterClassForHeaderFooterViewReuse(Type aClass, NSString reuseIdentifier)
        {
            RegisterClassForHeaderFooterViewReuse(aClass, reuseIdentifier.ToString());
        }

        public virtual UITableViewCell DequeueReusableCell(string identifier)
        {
            if (TakeReusable(identifier) is UITableViewCell cell)
            {
                cell.PrepareForReuse();
                return cell;
            }
            if (_cellClasses.TryGetValue(identifier, out var type))
            {
                return (UITableViewCell)ViewFactory.Create(type, identifier);
            }
            if (_cellNibs.TryGetValue(identifier, out var nib))
            {
                var made = nib.Instantiate(null, null).FirstOrDefault() as UITableViewCell;
                if (made != null && made.ReuseIdentifier == null)
                {
                    made.ReuseIdentifier = identifier;
                }
                return made;
            }
            return null;
        }

        public virtual UITableViewCell DequeueReusableCell(NSString identifier)
        {
            return DequeueReusableCell(identifier.ToString());
        }

        public virtual UITableViewCell DequeueReusableCell(string reuseIdentifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell(reuseIdentifier) ?? throw new InvalidOperationException($"unable to dequeue a cell with identifier {reuseIdentifier} - must register a nib or a class for the identifier");
        }

        public virtual UITableViewCell DequeueReusableCell(NSString reuseIdentifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell(reuseIdentifier.ToString(), indexPath);
        }

        public virtual UITableViewHeaderFooterView DequeueReusableHeaderFooterView(string reuseIdentifier)
        {
            if (TakeReusable(reuseIdentifier) is UITableViewHeaderFooterView view)
            {
                view.PrepareForReuse();
                return view;
            }
            return _headerClasses.TryGetValue(reuseIdentifier, out var type) ? (UITableViewHeaderFooterView)ViewFactory.Create(type, reuseIdentifier) : null;
        }

        public virtual UITableViewHeaderFooterView DequeueReusableHeaderFooterView(NSString reuseIdentifier)
        {
            return DequeueReusableHeaderFooterView(reuseIdentifier.ToString());
        }

        UIView TakeReusable(string identifier)
        {
            if (identifier != null && _reusable.TryGetValue(identifier, out var list) && list.Count > 0)
            {
                var view = list[0];
                list.RemoveAt(0);
                return view;
            }
            return null;
        }

        public virtual void ReloadData()
        {
            _dirty = true;
        }

        public virtual void ReloadRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation)
        {
            // Like the other row and section edits below, this only marks the table for a full
            // reload at its next load. The index paths and animation are ignored, and the new
            // counts are not checked, unlike UIKit, which throws on a mismatch.
            _dirty = true;
        }

        public virtual void ReloadSections(NSIndexSet sections, UITableViewRowAnimation withRowAnimation)
        {
            _dirty = true;
        }

        public virtual void InsertRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation)
        {
            _dirty = true;
        }

        public virtual void DeleteRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation)
        {
            _dirty = true;
        }

        public virtual void InsertSections(NSIndexSet sections, UITableViewRowAnimation withRowAnimation)
        {
            _dirty = true;
        }

        public virtual void DeleteSections(NSIndexSet sections, UITableViewRowAnimation withRowAnimation)
        {
            _dirty = true;
        }

        public virtual void MoveRow(NSIndexPath fromIndexPath, NSIndexPath toIndexPath)
        {
            _dirty = true;
        }

        public virtual void BeginUpdates()
        {
        }

        public virtual void EndUpdates()
        {
            _dirty = true;
        }

        public virtual void PerformBatchUpdates(Action updates, UICompletionHandler completion)
        {
            // The updates run at once, and completion is posted with true on the main loop instead
            // of after an animation.
            updates?.Invoke();
            _dirty = true;
            if (completion != null)
            {
                MainLoop.Post(() => completion(true));
            }
        }

        public virtual nint NumberOfSections()
        {
            Load();
            return _sections.Count;
        }

        public virtual nint NumberOfRowsInSection(nint section)
        {
            Load();
            return section < _sections.Count ? _sections[(int)section].Cells.Count : 0;
        }

        public virtual UITableViewCell[] VisibleCells
        {
            get
            {
                Load();
                // Every row's cell counts as visible here, whatever the bounds and content offset;
                // UIKit lists only the cells on screen.
                return _sections.SelectMany(s => s.Cells).ToArray();
            }
        }

        public virtual NSIndexPath[] IndexPathsForVisibleRows
        {
            get
            {
                Load();
                return _sections.SelectMany((s, si) => s.Cells.Select((c, ri) => NSIndexPath.FromRowSection(ri, si))).ToArray();
            }
        }

        public virtual UITableViewCell CellAt(NSIndexPath ns)
        {
            Load();
            // Returns the cell of any loaded row; UIKit returns null for a row that is off screen.
            return ns != null && ns.Section < _sections.Count && ns.Row < _sections[(int)ns.Section].Cells.Count ? _sections[(int)ns.Section].Cells[(int)ns.Row] : null;
        }

        public virtual NSIndexPath IndexPathForCell(UITableViewCell cell)
        {
            for (var s = 0; s < _sections.Count; s++)
            {
                var row = _sections[s].Cells.IndexOf(cell);
                if (row >= 0)
                {
                    return NSIndexPath.FromRowSection(row, s);
                }
            }
            return null;
        }

        public virtual UIView GetHeaderView(nint section)
        {
            Load();
            return section < _sections.Count ? _sections[(int)section].Header : null;
        }

        public virtual NSIndexPath IndexPathForSelectedRow => _selected;

        /// <summary>
        /// At most one row is ever selected here, even with AllowsMultipleSelection set; UIKit can
        /// hold several.
        /// </summary>
        public virtual NSIndexPath[] IndexPathsForSelectedRows => _selected == null ? null : new[] { _selected };

        public virtual void SelectRow(NSIndexPath indexPath, bool animated, UITableViewScrollPosition scrollPosition)
        {
            if (_selected != null && !_selected.Equals(indexPath))
            {
                CellAt(_selected)?.SetSelected(false, animated);
            }
            _selected = indexPath;
            CellAt(indexPath)?.SetSelected(true, animated);
        }

        public virtual void DeselectRow(NSIndexPath indexPath, bool animated)
        {
            if (indexPath != null && indexPath.Equals(_selected))
            {
                _selected = null;
            }
            CellAt(indexPath)?.SetSelected(false, animated);
        }

        /// <summary>
        /// Does nothing here: ContentOffset stays as it is, whereas UIKit scrolls the row into
        /// view.
        /// </summary>
        public virtual void ScrollToRow(NSIndexPath indexPath, UITableViewScrollPosition atScrollPosition, bool animated)
        {
        }

        public virtual void ScrollToNearestSelected(UITableViewScrollPosition atScrollPosition, bool animated)
        {
        }

        public virtual void SetEditing(bool editing, bool animated)
        {
            // Only the flag changes; no editing controls are shown.
            Editing = editing;
        }

        public override void LayoutIfNeeded()
        {
            Load();
            base.LayoutIfNeeded();
        }

        /// <summary>
        /// Asks the source for everything after a reload: sections, their headers and footers,
        /// rows and their cells, which become subviews of the table.
        /// </summary>
        internal void Load()
        {
            if (!_dirty)
            {
                return;
            }
            _dirty = false;
            var old = _sections.ToArray();
            _sections.Clear();
            if (_source != null)
            {
                // Unlike UIKit, which asks for cells only as rows come on screen, a cell for every
                // row is requested here on each reload, section by section and row by row.
                var sectionCount = (int)_source.NumberOfSections(this);
                for (var s = 0; s < sectionCount; s++)
                {
                    var section = new TableSection
                    {
                        HeaderTitle = _source.TitleForHeader(this, s),
                        FooterTitle = _source.TitleForFooter(this, s),
                        Header = _source.GetViewForHeader(this, s),
                        Footer = _source.GetViewForFooter(this, s),
                    };
                    _sections.Add(section);
                    if (section.Header != null)
                    {
                        AddSubview(section.Header);
                        _source.WillDisplayHeaderView(this, section.Header, s);
                    }
                    var rows = (int)_source.RowsInSection(this, s);
                    for (var r = 0; r < rows; r++)
                    {
                        var indexPath = NSIndexPath.FromRowSection(r, s);
                        var cell = _source.GetCell(this, indexPath) ?? throw new InvalidOperationException("UITableView dataSource must return a cell from GetCell");
                        section.Cells.Add(cell);
                        if (cell.Superview != this)
                        {
                            AddSubview(cell);
                        }
                        cell.SetSelected(indexPath.Equals(_selected), false);
                        _source.WillDisplay(this, cell, indexPath);
                    }
                    if (section.Footer != null)
                    {
                        AddSubview(section.Footer);
                        _source.WillDisplayFooterView(this, section.Footer, s);
                    }
                }
            }
            for (var s = 0; s < old.Length; s++)
            {
                for (var r = 0; r < old[s].Cells.Count; r++)
                {
                    var cell = old[s].Cells[r];
                    if (_sections.Any(n => n.Cells.Contains(cell)))
                    {
                        continue;
                    }
                    _source?.CellDisplayingEnded(this, cell, NSIndexPath.FromRowSection(r, s));
                    cell.RemoveFromSuperview();
                    Recycle(cell.ReuseIdentifier, cell);
                }
                if (old[s].Header != null && !_sections.Any(n => n.Header == old[s].Header))
                {
                    _source?.HeaderViewDisplayingEnded(this, old[s].Header, s);
                    old[s].Header.RemoveFromSuperview();
                    Recycle((old[s].Header as UITableViewHeaderFooterView)?.ReuseIdentifier, old[s].Header);
                }
                if (old[s].Footer != null && !_sections.Any(n => n.Footer == old[s].Footer))
                {
                    old[s].Footer.RemoveFromSuperview();
                }
            }
            // Content height is the row count times RowHeight, or times 44 when RowHeight is not
            // positive (AutomaticDimension is -1). GetHeightForRow, section headers and footers
            // and the table header and footer views are not counted, unlike UIKit. For example, 3
            // rows at the default height give 132.
            var rowHeight = RowHeight > 0 ? RowHeight : 44;
            ContentSize = new CGSize(Bounds.Width, _sections.Sum(s => s.Cells.Count) * (double)rowHeight);
        }

        void Recycle(string identifier, UIView view)
        {
            if (identifier == null)
            {
                return;
            }
            if (!_reusable.TryGetValue(identifier, out var list))
            {
                _reusable[identifier] = list = new List<UIView>();
            }
            list.Add(view);
        }

        /// <summary>
        /// The sections as laid out, for the device's screen.
        /// </summary>
        internal IReadOnlyList<TableSection> Sections
        {
            get
            {
                Load();
                return _sections;
            }
        }

        /// <summary>
        /// A finger lifted on a row (the device's `tap`).
        /// </summary>
        internal void TouchRow(UITableViewCell cell)
        {
            var indexPath = IndexPathForCell(cell);
            if (indexPath == null || !AllowsSelection || _source == null)
            {
                return;
            }
            indexPath = _source.WillSelectRow(this, indexPath);
            if (indexPath == null)
            {
                return;
            }
            if (_selected != null && !_selected.Equals(indexPath))
            {
                var previous = _selected;
                DeselectRow(previous, false);
                _source.RowDeselected(this, previous);
            }
            SelectRow(indexPath, false, UITableViewScrollPosition.None);
            _source.RowSelected(this, indexPath);
        }

        internal sealed class TableSection
        {
            public string HeaderTitle;
            public string FooterTitle;
            public UIView Header;
            public UIView Footer;
            public readonly List<UITableViewCell> Cells = new List<UITableViewCell>();
        }
    }
}
