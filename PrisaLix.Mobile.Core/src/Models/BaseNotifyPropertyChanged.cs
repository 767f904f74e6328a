using System.Runtime.CompilerServices;
using MvvmCross.Localization;
using PrisaLix.Mobile.Core.Converters;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// BaseNotifyPropertyChanged class containing Loc
    /// </summary>
    public class BaseNotifyPropertyChanged : MvxNotifyPropertyChanged, IMvxLocalizedTextSourceOwner
    {
        /// <summary>
        /// Texts are looked up under the shared source, in the section named after the class.
        /// </summary>
        public BaseNotifyPropertyChanged()
        {
            LocalizedTextSource = TextSource = new MvxLanguageBinder(MyAccountConverter.LocalizedTextSourceName, GetType().Name);
        }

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

        /// <summary>
        /// Tells bindings that the calling property changed.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        #endregion
    }
}
