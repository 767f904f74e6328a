// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: collection views, their cells, sources
// and layouts. Like a table, a collection view asks its source for sections, items and cells
// when it is laid out after a reload; a touched item is selected through the source. One that
// scrolls sideways takes the width its constraints give it when it has none.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UICollectionReusableView : UIView
    {
        public UICollectionReusableView()
        {
        }

        public UICollectionReusableView(CGRect frame)
            : base(frame)
        {
        }

        public UICollectionReusableView(IntPtr handle)
            : base(handle)
        {
        }

        protected UICollectionReusableView(NSObjectFlag t)
            : base(t)
        {
        }

        public virtual string ReuseIdentifier { get; internal set; }

        public virtual void PrepareForReuse()
        {
        }
    }

    public class UICollectionViewCell : UICollectionReusableView
    {
        public UICollectionViewCell()
        {
            AddContentView();
        }

        public UICollectionViewCell(CGRect frame)
            : base(frame)
        {
            AddContentView();
        }

        public UICollectionViewCell(IntPtr handle)
            : base(handle)
        {
            AddContentView();
        }

        protected UICollectionViewCell(NSObjectFlag t)
            : base(t)
        {
            AddContentView();
        }

        void AddContentView()
        {
            ContentView = new UIView();
            AddSubview(ContentView);
        }

        public virtual UIView ContentView { get; private set; }

        public virtual UIView BackgroundView { get; set; }

        public virtual UIView SelectedBackgroundView { get; set; }

        public virtual bool Selected { get; set; }

        public virtual bool Highlighted { get; set; }
    }

    public interface IUICollectionViewDataSource
    {
    }

    public interface IUICollectionViewDelegate : IUIScrollViewDelegate
    {
    }

    public interface IUICollectionViewDelegateFlowLayout : IUICollectionViewDelegate
    {
    }

    public class UICollectionViewDataSource : NSObject, IUICollectionViewDataSource
    {
        public UICollectionViewDataSource()
        {
        }

        public UICollectionViewDataSource(IntPtr handle)
            : base(handle)
        {
        }

        public virtual nint NumberOfSections(UICollectionView collectionView) => 1;

        public virtual nint GetItemsCount(UICollectionView collectionView, nint section) => 0;

        public virtual UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath) => null;

        public virtual UICollectionReusableView GetViewForSupplementaryElement(UICollectionView collectionView, NSString elementKind, NSIndexPath indexPath) => null;
    }

    public class UICollectionViewDelegate : UIScrollViewDelegate, IUICollectionViewDelegate
    {
        public UICollectionViewDelegate()
        {
        }

        public UICollectionViewDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual bool ShouldSelectItem(UICollectionView collectionView, NSIndexPath indexPath) => true;

        public virtual void ItemSelected(UICollectionView collectionView, NSIndexPath indexPath)
        {
        }

        public virtual void ItemDeselected(UICollectionView collectionView, NSIndexPath indexPath)
        {
        }

        public virtual bool ShouldHighlightItem(UICollectionView collectionView, NSIndexPath indexPath) => true;

        public virtual void ItemHighlighted(UICollectionView collectionView, NSIndexPath indexPath)
        {
        }

        public virtual void ItemUnhighlighted(UICollectionView collectionView, NSIndexPath indexPath)
        {
        }

        public virtual void WillDisplayCell(UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath)
        {
        }

        public virtual void CellDisplayingEnded(UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath)
        {
        }
    }

    public class UICollectionViewDelegateFlowLayout : UICollectionViewDelegate, IUICollectionViewDelegateFlowLayout
    {
        public virtual CGSize GetSizeForItem(UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath) => CGSize.Empty;
    }

    /// <summary>
    /// The collection view's data source and delegate in one.
    /// </summary>
    public class UICollectionViewSource : UICollectionViewDelegateFlowLayout, IUICollectionViewDataSource
    {
        public UICollectionViewSource()
        {
        }

        public UICollectionViewSource(IntPtr handle)
        {
        }

        public virtual nint NumberOfSections(UICollectionView collectionView) => 1;

        public virtual nint GetItemsCount(UICollectionView collectionView, nint section) => 0;

        public virtual UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath) => null;

        public virtual UICollectionReusableView GetViewForSupplementaryElement(UICollectionView collectionView, NSString elementKind, NSIndexPath indexPath) => null;
    }

    public class UICollectionViewLayout : NSObject
    {
        public UICollectionViewLayout()
        {
        }

        public UICollectionViewLayout(IntPtr handle)
            : base(handle)
        {
        }

        public UICollectionView CollectionView { get; internal set; }

        public virtual CGSize CollectionViewContentSize => CollectionView?.ContentSize ?? CGSize.Empty;

        public virtual void PrepareLayout()
        {
        }

        public virtual void InvalidateLayout()
        {
            if (CollectionView != null)
            {
                CollectionView.LayoutInvalid = true;
            }
        }

        public virtual bool ShouldInvalidateLayoutForBoundsChange(CGRect newBounds) => false;

        public virtual CGPoint TargetContentOffset(CGPoint proposedContentOffset, CGPoint scrollingVelocity) => proposedContentOffset;
    }

    public class UICollectionViewFlowLayout : UICollectionViewLayout
    {
        public static readonly CGSize AutomaticSize = new CGSize(double.MaxValue, double.MaxValue);

        public UICollectionViewFlowLayout()
        {
        }

        public UICollectionViewFlowLayout(IntPtr handle)
            : base(handle)
        {
        }

        public virtual CGSize ItemSize { get; set; } = new CGSize(50, 50);

        public virtual CGSize EstimatedItemSize { get; set; }

        public virtual nfloat MinimumInteritemSpacing { get; set; } = 10;

        public virtual nfloat MinimumLineSpacing { get; set; } = 10;

        public virtual UIEdgeInsets SectionInset { get; set; }

        public virtual UICollectionViewScrollDirection ScrollDirection { get; set; }

        public virtual CGSize HeaderReferenceSize { get; set; }

        public virtual CGSize FooterReferenceSize { get; set; }
    }

    public class UICollectionView : UIScrollView
    {
        readonly Dictionary<string, Type> _cellClasses = new Dictionary<string, Type>();
        readonly Dictionary<string, UINib> _cellNibs = new Dictionary<string, UINib>();
        readonly Dictionary<string, List<UICollectionViewCell>> _reusable = new Dictionary<string, List<UICollectionViewCell>>();
        readonly List<List<UICollectionViewCell>> _sections = new List<List<UICollectionViewCell>>();
        UICollectionViewLayout _layout;
        IUICollectionViewDataSource _dataSource;
        IUICollectionViewDelegate _delegate;
        NSIndexPath _selected;
        bool _dirty = true;

        public UICollectionView()
            : this(CGRect.Empty, new UICollectionViewFlowLayout())
        {
        }

        public UICollectionView(CGRect frame, UICollectionViewLayout layout)
            : base(frame)
        {
            CollectionViewLayout = layout;
        }

        public UICollectionView(IntPtr handle)
            : base(handle)
        {
        }

        protected UICollectionView(NSObjectFlag t)
            : base(t)
        {
        }

        public UICollectionView(NSCoder coder)
            : base(coder)
        {
        }

        public virtual UICollectionViewLayout CollectionViewLayout
        {
            get => _layout;
            set
            {
                _layout = value;
                if (value != null)
                {
                    value.CollectionView = this;
                }
                LayoutInvalid = true;
            }
        }

        internal bool LayoutInvalid { get; set; } = true;

        public virtual UICollectionViewSource Source
        {
            get => _dataSource as UICollectionViewSource;
            set
            {
                _dataSource = value;
                _delegate = value;
                _dirty = true;
            }
        }

        public virtual IUICollectionViewDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _dirty = true;
            }
        }

        public virtual new IUICollectionViewDelegate Delegate
        {
            get => _delegate;
            set
            {
                _delegate = value;
                base.Delegate = value;
            }
        }

        public override NSObject WeakDelegate
        {
            get => (_delegate as NSObject) ?? base.WeakDelegate;
            set
            {
                _delegate = value as IUICollectionViewDelegate;
                base.Delegate = value as IUIScrollViewDelegate;
            }
        }

        internal override UIScrollViewDelegate ScrollDelegate => _delegate as UIScrollViewDelegate ?? base.ScrollDelegate;

        internal override CGPoint TargetOffset(CGPoint proposed, CGPoint velocity) => _layout?.TargetContentOffset(proposed, velocity) ?? proposed;

        internal bool ScrollsSideways => (_layout as UICollectionViewFlowLayout)?.ScrollDirection == UICollectionViewScrollDirection.Horizontal;

        UICollectionViewDelegate ItemDelegate => _delegate as UICollectionViewDelegate;

        public virtual bool AllowsSelection { get; set; } = true;

        public virtual bool AllowsMultipleSelection { get; set; }

        public virtual UIView BackgroundView { get; set; }

        public virtual void RegisterClassForCell(Type cellType, string reuseIdentifier)
        {
            _cellClasses[reuseIdentifier] = cellType;
        }

        public virtual void RegisterClassForCell(Type cellType, NSString reuseIdentifier)
        {
            RegisterClassForCell(cellType, reuseIdentifier.ToString());
        }

        public virtual void RegisterNibForCell(UINib nib, string reuseIdentifier)
        {
            _cellNibs[reuseIdentifier] = nib;
        }

        public virtual void RegisterNibForCell(UINib nib, NSString reuseIdentifier)
        {
            RegisterNibForCell(nib, reuseIdentifier.ToString());
        }

        /// <summary>
        /// The registration is dropped here, unlike UIKit, which keeps the class for dequeuing
        /// supplementary views of that kind.
        /// </summary>
        public virtual void RegisterClassForSupplementaryView(Type viewType, NSString kind, string reuseIdentifier)
        {
        }

        public virtual UICollectionReusableView DequeueReusableCell(string reuseIdentifier, NSIndexPath indexPath)
        {
            if (_reusable.TryGetValue(reuseIdentifier, out var list) && list.Count > 0)
            {
                var reused = list[0];
                list.RemoveAt(0);
                reused.PrepareForReuse();
                return reused;
            }
            if (_cellClasses.TryGetValue(reuseIdentifier, out var type))
            {
                return (UICollectionReusableView)ViewFactory.Create(type, reuseIdentifier);
            }
            if (_cellNibs.TryGetValue(reuseIdentifier, out var nib) && nib.Instantiate(null, null).FirstOrDefault() is UICollectionReusableView made)
            {
                made.ReuseIdentifier ??= reuseIdentifier;
                return made;
            }
            throw new InvalidOperationException($"could not dequeue a view of kind: UICollectionElementKindCell with identifier {reuseIdentifier} - must register a nib or a class for the identifier");
        }

        public virtual UICollectionReusableView DequeueReusableCell(NSString reuseIdentifier, NSIndexPath indexPath)
        {
            return DequeueReusableCell(reuseIdentifier.ToString(), indexPath);
        }

        public virtual void ReloadData()
        {
            _dirty = true;
        }

        /// <summary>
        /// Any item or section change marks the whole view for reload, so the next Load asks the
        /// source for every section and cell again, while UIKit updates just the given items.
        /// </summary>
        public virtual void ReloadItems(NSIndexPath[] indexPaths)
        {
            _dirty = true;
        }

        public virtual void ReloadSections(NSIndexSet sections)
        {
            _dirty = true;
        }

        public virtual void InsertItems(NSIndexPath[] indexPaths)
        {
            _dirty = true;
        }

        public virtual void DeleteItems(NSIndexPath[] indexPaths)
        {
            _dirty = true;
        }

        /// <summary>
        /// Changes are not animated; the completion is posted to MainLoop with true and runs after
        /// this method returns.
        /// </summary>
        public virtual void PerformBatchUpdates(Action updates, UICompletionHandler completed)
        {
            updates?.Invoke();
            _dirty = true;
            if (completed != null)
            {
                MainLoop.Post(() => completed(true));
            }
        }

        public virtual nint NumberOfSections()
        {
            Load();
            return _sections.Count;
        }

        public virtual nint NumberOfItemsInSection(nint section)
        {
            Load();
            return section < _sections.Count ? _sections[(int)section].Count : 0;
        }

        /// <summary>
        /// Every loaded cell counts as visible here, since Load makes a cell for every item,
        /// whereas UIKit lists only cells on screen.
        /// </summary>
        public virtual UICollectionViewCell[] VisibleCells
        {
            get
            {
                Load();
                return _sections.SelectMany(s => s).ToArray();
            }
        }

        public virtual NSIndexPath[] IndexPathsForVisibleItems
        {
            get
            {
                Load();
                return _sections.SelectMany((s, si) => s.Select((c, i) => NSIndexPath.FromItemSection(i, si))).ToArray();
            }
        }

        /// <summary>
        /// Only the last selected item is kept, so at most one path comes back even with
        /// AllowsMultipleSelection set.
        /// </summary>
        public virtual NSIndexPath[] GetIndexPathsForSelectedItems()
        {
            return _selected == null ? new NSIndexPath[0] : new[] { _selected };
        }

        public virtual UICollectionViewCell CellForItem(NSIndexPath indexPath)
        {
            Load();
            return indexPath != null && indexPath.Section < _sections.Count && indexPath.Item < _sections[(int)indexPath.Section].Count ? _sections[(int)indexPath.Section][(int)indexPath.Item] : null;
        }

        public virtual NSIndexPath IndexPathForCell(UICollectionViewCell cell)
        {
            for (var s = 0; s < _sections.Count; s++)
            {
                var item = _sections[s].IndexOf(cell);
                if (item >= 0)
                {
                    return NSIndexPath.FromItemSection(item, s);
                }
            }
            return null;
        }

        /// <summary>
        /// Items are placed one after another along the scroll direction, each of the flow
        /// layout's item size plus its spacing.
        /// </summary>
        public virtual NSIndexPath IndexPathForItemAtPoint(CGPoint point)
        {
            Load();
            var flow = _layout as UICollectionViewFlowLayout;
            var horizontal = flow?.ScrollDirection == UICollectionViewScrollDirection.Horizontal;
            // Only section 0 and a single line of items are considered; e.g. item width 50, line
            // spacing 10, left inset 0 and point X 125 give floor(125 / 60) = item 2. Without a
            // flow layout each step is 50.
            var step = flow == null ? 50 : (double)(horizontal ? flow.ItemSize.Width + flow.MinimumLineSpacing : flow.ItemSize.Height + flow.MinimumLineSpacing);
            var offset = horizontal ? (double)(point.X - (flow?.SectionInset.Left ?? 0)) : (double)(point.Y - (flow?.SectionInset.Top ?? 0));
            var index = step <= 0 ? 0 : (int)Math.Floor(offset / step);
            var count = _sections.Count > 0 ? _sections[0].Count : 0;
            return index >= 0 && index < count ? NSIndexPath.FromItemSection(index, 0) : null;
        }

        public virtual void ScrollToItem(NSIndexPath indexPath, UICollectionViewScrollPosition scrollPosition, bool animated)
        {
            Load();
            if (indexPath == null || CellForItem(indexPath) == null)
            {
                throw new InvalidOperationException($"attempt to scroll to invalid index path: {indexPath}");
            }
            var flow = _layout as UICollectionViewFlowLayout;
            if (flow != null && flow.ScrollDirection == UICollectionViewScrollDirection.Horizontal)
            {
                // The scroll position is ignored: the item's leading edge goes to the offset, e.g.
                // item 3 with width 50 and spacing 10 scrolls to X 180; section insets and the
                // section number are not used, and other layouts do not scroll.
                SetContentOffset(new CGPoint((double)((flow.ItemSize.Width + flow.MinimumLineSpacing) * (nfloat)(double)indexPath.Item), (double)ContentOffset.Y), animated);
            }
            else if (flow != null)
            {
                SetContentOffset(new CGPoint((double)ContentOffset.X, (double)((flow.ItemSize.Height + flow.MinimumLineSpacing) * (nfloat)(double)indexPath.Item)), animated);
            }
        }

        public virtual void SelectItem(NSIndexPath indexPath, bool animated, UICollectionViewScrollPosition scrollPosition)
        {
            if (_selected != null && CellForItem(_selected) is UICollectionViewCell previous)
            {
                previous.Selected = false;
            }
            _selected = indexPath;
            if (CellForItem(indexPath) is UICollectionViewCell cell)
            {
                cell.Selected = true;
                if (scrollPosition != UICollectionViewScrollPosition.None)
                {
                    ScrollToItem(indexPath, scrollPosition, animated);
                }
            }
        }

        public virtual void DeselectItem(NSIndexPath indexPath, bool animated)
        {
            if (CellForItem(indexPath) is UICollectionViewCell cell)
            {
                cell.Selected = false;
            }
            if (indexPath != null && indexPath.Equals(_selected))
            {
                _selected = null;
            }
        }

        public override void LayoutIfNeeded()
        {
            if (ScrollsSideways && Frame.Width == 0 && NSLayoutConstraint.WidthOf(this) is nfloat width)
            {
                Frame = new CGRect(Frame.X, Frame.Y, width, Frame.Height);
            }
            Load();
            base.LayoutIfNeeded();
        }

        UICollectionViewSource AsSource => _dataSource as UICollectionViewSource;

        nint SectionCount() => AsSource?.NumberOfSections(this) ?? (_dataSource as UICollectionViewDataSource)?.NumberOfSections(this) ?? 0;

        nint ItemCount(nint section) => AsSource?.GetItemsCount(this, section) ?? (_dataSource as UICollectionViewDataSource)?.GetItemsCount(this, section) ?? 0;

        UICollectionViewCell MakeCell(NSIndexPath indexPath) => AsSource?.GetCell(this, indexPath) ?? (_dataSource as UICollectionViewDataSource)?.GetCell(this, indexPath);

        /// <summary>
        /// Prepares the layout, then asks the data source for every section, item and cell.
        /// </summary>
        internal void Load()
        {
            var prepared = LayoutInvalid && _layout != null;
            if (prepared)
            {
                LayoutInvalid = false;
                _layout.PrepareLayout();
            }
            if (!_dirty)
            {
                if (prepared)
                {
                    SizeContent();
                }
                return;
            }
            _dirty = false;
            var old = _sections.SelectMany(s => s).ToList();
            _sections.Clear();
            if (_dataSource != null)
            {
                var sections = (int)SectionCount();
                // Unlike UIKit, which builds cells only for items on screen, every item's cell is
                // made here and WillDisplayCell is called for each on every reload.
                for (var s = 0; s < sections; s++)
                {
                    var cells = new List<UICollectionViewCell>();
                    _sections.Add(cells);
                    var count = (int)ItemCount(s);
                    for (var i = 0; i < count; i++)
                    {
                        var indexPath = NSIndexPath.FromItemSection(i, s);
                        var cell = MakeCell(indexPath) ?? throw new InvalidOperationException("the collection view's data source did not return a valid cell");
                        cells.Add(cell);
                        if (cell.Superview != this)
                        {
                            AddSubview(cell);
                        }
                        ItemDelegate?.WillDisplayCell(this, cell, indexPath);
                    }
                }
            }
            // Cells the source did not hand back this time leave the view and go to the reuse pool
            // under their identifier, from which DequeueReusableCell takes the oldest first.
            foreach (var cell in old.Where(c => !_sections.Any(s => s.Contains(c))))
            {
                cell.RemoveFromSuperview();
                if (cell.ReuseIdentifier != null)
                {
                    if (!_reusable.TryGetValue(cell.ReuseIdentifier, out var list))
                    {
                        _reusable[cell.ReuseIdentifier] = list = new List<UICollectionViewCell>();
                    }
                    list.Add(cell);
                }
            }
            SizeContent();
        }

        /// <summary>
        /// The items one after another along the scroll direction (sideways, between the section
        /// insets).
        /// </summary>
        void SizeContent()
        {
            var flow = _layout as UICollectionViewFlowLayout;
            var items = _sections.Sum(s => s.Count);
            if (flow != null)
            {
                // Items lie in one row or column with no wrapping, and the spacing follows every
                // item including the last: sideways, 5 items of width 50 with spacing 10 and
                // insets 16 and 16 give 5 × 60 + 32 = 332. The vertical size ignores the insets.
                ContentSize = flow.ScrollDirection == UICollectionViewScrollDirection.Horizontal
                    ? new CGSize((double)((flow.ItemSize.Width + flow.MinimumLineSpacing) * items + flow.SectionInset.Left + flow.SectionInset.Right), (double)Bounds.Height)
                    : new CGSize((double)Bounds.Width, (double)((flow.ItemSize.Height + flow.MinimumLineSpacing) * items));
            }
        }

        internal IReadOnlyList<List<UICollectionViewCell>> Sections
        {
            get
            {
                Load();
                return _sections;
            }
        }

        /// <summary>
        /// A finger lifted on an item (the device's `tap`).
        /// </summary>
        internal void TouchItem(UICollectionViewCell cell)
        {
            var indexPath = IndexPathForCell(cell);
            if (indexPath == null || !AllowsSelection)
            {
                return;
            }
            // Selection skips the highlight steps UIKit takes first; ShouldHighlightItem,
            // ItemHighlighted and ItemUnhighlighted are not called here.
            if (ItemDelegate != null && !ItemDelegate.ShouldSelectItem(this, indexPath))
            {
                return;
            }
            if (_selected != null && !_selected.Equals(indexPath))
            {
                var previous = _selected;
                DeselectItem(previous, false);
                ItemDelegate?.ItemDeselected(this, previous);
            }
            SelectItem(indexPath, false, UICollectionViewScrollPosition.None);
            ItemDelegate?.ItemSelected(this, indexPath);
        }
    }
}
