namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract partial class BaseViewModel
    {
        private bool _isNightMode;

        /// <summary>
        /// The app shows its dark theme; screens pick their link colours by it.
        /// </summary>
        public bool IsNightMode
        {
            get => _isNightMode;
            set => SetProperty(ref _isNightMode, value);
        }
    }
}
