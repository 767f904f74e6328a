namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Feature flag service; custom attributes describe the signed-in customer to it.
    /// </summary>
    public interface IFeatureService
    {
        void AddCustomAttribute(string key, string value);
    }
}
