using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Models.AppSettings;
using MvvmCross.Logging;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AppSettingsService : IAppSettingsService
    {
        #region Constants

        /// <summary>
        /// Settings file name; the constructor leaves AppSettings unset, so it stays null until
        /// something assigns it.
        /// </summary>
        private const string _fileName = "appsettings.json";

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppSettingsService(IMvxLogProvider logProvider)
        {
        }

        #endregion

        #region Properties

        AppSettings _AppSettings;
        public AppSettings AppSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AppSettings = value;
            }
        }

        #endregion
    }
}
