namespace PrisaLix.Mobile.Core.Models.Base.Components
{
    using System.Runtime.CompilerServices;
    using MvvmCross.Commands;

    /// <summary>
    /// The pageblock model.
    /// </summary>
    public sealed class PageblockModel : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageblockModel"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageblockModel() { }

        #region Fields

        /// <summary>
        /// All fields are write-only through their setters and raise no property change, so values
        /// must be set before the view binds.
        /// </summary>
        private string _imageFileName;
        private string _eyebrowText;
        private string _headerText;
        private string _leadText;
        /// <summary>
        /// Lead and body text have no visibility flag; only the eyebrow and buttons are hidden when
        /// null.
        /// </summary>
        private string _bodyText;
        /// <summary>
        /// Button visibility is decided by the text alone, so a button with text but no command is
        /// still shown.
        /// </summary>
        private string _primaryButtonText;
        private string _secondaryButtonText;
        private string _tertiaryButtonText;
        /// <summary>
        /// Commands may stay null; nothing here checks that a visible button has one.
        /// </summary>
        private IMvxAsyncCommand _primaryButtonCommand;
        private IMvxAsyncCommand _secondaryButtonCommand;
        private IMvxAsyncCommand _tertiaryButtonCommand;

        #endregion

        #region Properties
        
        /// <summary>
        /// Sets the image file name.
        /// </summary>
        public string ImageFileName { get => _imageFileName;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _imageFileName = value; }
        
        /// <summary>
        /// Sets the eyebrow text.
        /// </summary>
        public string EyebrowText { get => _eyebrowText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _eyebrowText = value; }

        /// <summary>
        /// Sets the header text.
        /// </summary>
        public string HeaderText { get => _headerText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _headerText = value; }

        /// <summary>
        /// Sets the lead text.
        /// </summary>
        public string LeadText { get => _leadText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _leadText = value; }

        /// <summary>
        /// Sets the body text.
        /// </summary>
        public string BodyText { get => _bodyText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _bodyText = value; }

        /// <summary>
        /// Sets the primary button text.
        /// </summary>
        public string PrimaryButtonText { get => _primaryButtonText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _primaryButtonText = value; }

        /// <summary>
        /// Sets the secondary button text.
        /// </summary>
        public string SecondaryButtonText { get => _secondaryButtonText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _secondaryButtonText = value; }

        /// <summary>
        /// Sets the tertiary button text.
        /// </summary>
        public string TertiaryButtonText { get => _tertiaryButtonText;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _tertiaryButtonText = value; }

        /// <summary>
        /// Sets the primary button command.
        /// </summary>
        public IMvxAsyncCommand PrimaryButtonCommand { get => _primaryButtonCommand;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _primaryButtonCommand = value; }

        /// <summary>
        /// Sets the secondary button command.
        /// </summary>
        public IMvxAsyncCommand SecondaryButtonCommand { get => _secondaryButtonCommand;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _secondaryButtonCommand = value; }

        /// <summary>
        /// Sets the tertiary button command.
        /// </summary>
        public IMvxAsyncCommand TertiaryButtonCommand { get => _tertiaryButtonCommand;  [MethodImpl(MethodImplOptions.NoInlining)]  set => _tertiaryButtonCommand = value; }

        /// <summary>
        /// Gets a value indicating whether the eyebrow text is visible.
        /// </summary>
        public bool EyebrowTextVisible => _eyebrowText != null;

        /// <summary>
        /// Gets a value indicating whether the primary button is visible.
        /// </summary>
        public bool PrimaryButtonVisible => _primaryButtonText != null;

        /// <summary>
        /// Gets a value indicating whether the secondary button is visible.
        /// </summary>
        public bool SecondaryButtonVisible => _secondaryButtonText != null;

        /// <summary>
        /// Gets a value indicating whether the tertiary button is visible.
        /// </summary>
        public bool TertiaryButtonVisible => _tertiaryButtonText != null;

        /// <summary>
        /// Gets a value indicating whether the button stack is visible.
        /// </summary>
        public bool ButtonStackVisible => PrimaryButtonVisible || SecondaryButtonVisible || TertiaryButtonVisible;

        #endregion
    }
}
