using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// BaseNotifyPropertyChanged class containing Loc
    /// </summary>
    public class BaseNotifyPropertyChanged : MvxNotifyPropertyChanged, IMvxLocalizedTextSourceOwner
    {
        #region Properties

        /// <summary>
        /// Underlying Notified Source
        /// </summary>
        /// <value>
        /// The text source.
        /// </value>
        public IMvxLanguageBinder TextSource { get; }

        /// <summary>
        /// Gets the localized text source.
        /// </summary>
        /// <value>
        /// The localized text source.
        /// </value>
        public IMvxLanguageBinder LocalizedTextSource { get; }

        #endregion
    }
}
