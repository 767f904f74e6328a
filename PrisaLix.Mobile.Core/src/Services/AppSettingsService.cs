/*
 * Loads the app settings once, when the service is built, from a JSON file beside the assemblies,
 * or uses defaults with a logged warning when the file is absent. Every assignment goes through
 * the property setter, which also publishes the value to the static AppSettings.Instance, so code
 * holding no reference to this service reads the same object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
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
        /// Settings file name: the file the app ships beside its assemblies.
        /// </summary>
        private const string _fileName = "appsettings.json";

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppSettingsService(IMvxLogProvider logProvider)
        {
            // AppContext.BaseDirectory is the folder the app's assemblies were loaded from, so the
            // file name is resolved there and not against the current working directory.
            var path = Path.Combine(AppContext.BaseDirectory, _fileName);
            if (File.Exists(path))
            {
                AppSettings = JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(path));
            }
            else
            {
                logProvider.GetLogFor<AppSettingsService>().Warn($"{_fileName} not found; default settings used");
                AppSettings = new AppSettings();
            }
        }

        #endregion

        #region Properties

        AppSettings _AppSettings;
        public AppSettings AppSettings
        {
            get => _AppSettings;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AppSettings = value;
                // Writing the field and the static Instance together keeps the two in step; the
                // later of any two assignments wins.
                AppSettings.Instance = value;
            }
        }

        #endregion
    }
}
