namespace PrisaLix.Mobile.Core.Models.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Extensions;
    using MvvmCross.ViewModels;
    using Resources;

    /// <summary>
    /// A toggle collection. 
    /// </summary>
    public abstract class BaseObservableToggleCollection<T> : BaseNotifyPropertyChanged, IDisposable where T : BaseToggleCellItem
    {
        /// <summary>
        /// Null until Items is set; the parameterless constructor leaves it null, so every getter
        /// and Dispose throw until a subclass assigns Items.
        /// </summary>
        private MvxObservableCollection<T> _items;

        /// <summary>
        /// Tracks the last select-all state requested, so setting the same value twice does
        /// nothing.
        /// </summary>
        private bool _selectAllToggle;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseObservableToggleCollection{T}"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseObservableToggleCollection() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseObservableToggleCollection{T}"/> class.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseObservableToggleCollection(IEnumerable<T> items)
        {
            // Setting Items subscribes to every item's Toggled event; items added to the
            // collection afterwards are not subscribed.
            Items = new MvxObservableCollection<T>(items);
            // Select-all starts as true only when a toggleable item is already on.
            InitializeSelectAll(_items.Any(item => item.ToggleState && item.CanToggle));
        }

        /// <summary>
        /// Sets a value indicating whether select all toggle.
        /// </summary>
        public bool SelectAllToggle
        {
            get => _selectAllToggle;
            set
            {
                // Guards against re-toggling every item when the bound view writes back the same
                // value.
                if (!Equals(_selectAllToggle, value))
                {
                    _selectAllToggle = value;
                    // Only items whose CanToggle is true change state; each change raises that
                    // item's Toggled event and so re-enters ToggleCellItemToggled.
                    ToggleAllItems(_selectAllToggle);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether a user has selected any of the items in a collection.
        /// </summary>
        public bool UserHasSelectedToggle => _items.Any(item => item.ToggleState);

        /// <summary>
        /// Gets a value indicating whether show select all.
        /// </summary>
        public bool ShowSelectAll => _items.Any(item => item.CanToggle);

        /// <summary>
        /// Gets the select all text.
        /// </summary>
        public string SelectAllText => UserHasSelectedToggle ? Language.ClearSelectionCta : Language.SelectAllCta;

        /// <summary>
        /// Sets the items.
        /// </summary>
        protected MvxObservableCollection<T> Items
        {
            set
            {
                _items = value;
                // Replacing the collection does not unsubscribe the old items, so any still held
                // keep calling back into this object.
                SubscribeToToggleEvents();
            }
        }


        /// <summary>
        /// Gets a value indicating whether can toggle any in collection.
        /// </summary>
        public bool CanToggleAnyInCollection => _items.Any(item => item.CanToggle);

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Unsubscribes every current item so the items no longer keep this collection alive
            // through their event handlers.
            if (_items.Any())
            {
                _items.ForEach(item => item.Toggled -= ToggleCellItemToggled);
            }
        }

        /// <summary>
        /// The toggle all items.
        /// </summary>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ToggleAllItems(bool toggleState)
        {
            // Locked items are skipped; their ToggleState setter would ignore the value anyway.
            var items = _items.Where(item => item.CanToggle);

            foreach (var item in items)
            {
                item.ToggleState = toggleState;
            }
        }

        /// <summary>
        /// The subscribe to toggle events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeToToggleEvents()
        {
            // Each assignment of Items adds one handler per item, so assigning the same items
            // twice makes each toggle call back twice.
            _items.ForEach(item => item.Toggled += ToggleCellItemToggled);
        }

        /// <summary>
        /// The initialize select all.
        /// </summary>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSelectAll(bool toggleState = true)
        {
            // Writes the field directly so the SelectAllToggle setter, and its toggling of every
            // item, is not run during construction.
            _selectAllToggle = toggleState;
        }

        /// <summary>
        /// The toggle cell item toggled.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleCellItemToggled(object sender, bool toggleState)
        {
            var canToggleAny = CanToggleAnyInCollection;
            // Counts every item in the on state, including ones that cannot be toggled.
            var cells = _items.Where(model => model.ToggleState).ToList();

            bool anyItemIsToggled = cells.Count > 0;

            // When no item is on, the select-all state becomes false; when none can be toggled,
            // it is left as it was and only the text is refreshed.
            if (!anyItemIsToggled)
            {
                _selectAllToggle = false;
            }
            else if (Equals(canToggleAny, true))
            {
                // Narrows to items that are both on and toggleable; for example two locked items
                // on and one unlocked item off gives zero, so select-all becomes false.
                cells = _items.Where(model => model.ToggleState && model.CanToggle).ToList();

                if (cells.Count == 0)
                {
                    _selectAllToggle = false;
                }
                else
                {
                    _selectAllToggle = true;
                }
            }

            // SelectAllText flips between clear and select-all depending on whether any item is
            // on, so the view must re-read it after each toggle.
            RaisePropertyChanged(nameof(SelectAllText));
        }
    }
}
