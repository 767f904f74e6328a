using PrisaLix.Mobile.Models.AppSettings;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The settings the app ships in appsettings.json.
    /// </summary>
    public interface IAppSettingsService
    {
        AppSettings AppSettings { get; }
    }
}
