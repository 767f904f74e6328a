namespace PrisaLix.Mobile.Core.Models.Base
{
    using System;
    using System.Runtime.CompilerServices;
    using MvvmCross.Commands;

    /// <summary>
    /// The base toggle cell item.
    /// </summary>
    public abstract class BaseToggleCellItem : BaseNotifyPropertyChanged
    {
        private bool _canToggleAnyInParentCollection;
        private bool _toggleState;
        /// <summary>
        /// Created once per instance and shared with the view; it runs ExecuteToggleCommand.
        /// </summary>
        private readonly IMvxCommand _toggleCommand;

        /// <summary>
        /// Defaults to false, so items built with the parameterless or one-argument constructor
        /// ignore both the command and the ToggleState setter until CanToggle is set.
        /// </summary>
        private bool _canToggle;

        /// <summary>
        /// The toggled changed event handler.
        /// </summary>
        private EventHandler<bool> _toggled;
 
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseToggleCellItem"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseToggleCellItem()
        {
            _toggleCommand = new MvxCommand(ExecuteToggleCommand);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseToggleCellItem"/> class.
        /// </summary>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseToggleCellItem(bool toggleState)
        {
           // Sets the field directly, so the initial state raises no Toggled event and is kept
           // even though CanToggle is false.
           _toggleState = toggleState;
           _toggleCommand = new MvxCommand(ExecuteToggleCommand);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseToggleCellItem"/> class.
        /// </summary>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        /// <param name="canToggle">
        /// The can toggle.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseToggleCellItem(bool toggleState, bool canToggle)
        {
            _toggleState = toggleState;
            _canToggle = canToggle;
            _toggleCommand = new MvxCommand(ExecuteToggleCommand);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseToggleCellItem"/> class.
        /// </summary>
        /// <param name="toggleState">
        /// The toggle state.
        /// </param>
        /// <param name="canToggle">
        /// The can toggle.
        /// </param>
        /// <param name="canToggleAnyInParentCollection">
        /// The can toggle any in parent collection.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseToggleCellItem(bool toggleState, bool canToggle, bool canToggleAnyInParentCollection)
        {
            _toggleState = toggleState;
            _canToggle = canToggle;
            _canToggleAnyInParentCollection = canToggleAnyInParentCollection;
            _toggleCommand = new MvxCommand(ExecuteToggleCommand);
        }

        /// <summary>
        /// Gets the toggle command.
        /// </summary>
        public IMvxCommand ToggleCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _toggleCommand; }

        /// <summary>
        /// Gets or sets a value indicating whether toggle state.
        /// </summary>
        public bool ToggleState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _toggleState;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A locked item silently keeps its state, and an unchanged value raises no event,
                // which stops loops between the item and its collection.
                if (_toggleState != value &&_canToggle)
                {
                    _toggleState = value;
                    // Raised after the field is updated, so handlers reading ToggleState see the
                    // new value.
                    _toggled?.Invoke(this, _toggleState);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether can toggle.
        /// </summary>
        public bool CanToggle { [MethodImpl(MethodImplOptions.NoInlining)] get => _canToggle; [MethodImpl(MethodImplOptions.NoInlining)] set => _canToggle = value; }

        /// <summary>
        /// Sets a value indicating whether can toggle any in parent collection.
        /// </summary>
        public bool CanToggleAnyInParentCollection { get => _canToggleAnyInParentCollection; [MethodImpl(MethodImplOptions.NoInlining)] set => _canToggleAnyInParentCollection = value; }

        /// <summary>
        /// The toggled.
        /// </summary>
        public event EventHandler<bool> Toggled { [MethodImpl(MethodImplOptions.NoInlining)] add => _toggled += value;[MethodImpl(MethodImplOptions.NoInlining)] remove => _toggled -= value; }

        /// <summary>
        /// The execute toggle command.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteToggleCommand()
        {
            // Tapping a locked item does nothing and raises no event.
            if (!_canToggle)
            {
                return;
            }

            // Bypasses the ToggleState setter, so no property change is raised for ToggleState
            // here; listeners rely on the Toggled event.
            _toggleState = !_toggleState;

            _toggled?.Invoke(this, _toggleState);
        }

    }
}
