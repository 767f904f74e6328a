using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The app-wide locator for classes built outside the container.
    /// </summary>
    public static class GalrotecServiceLocator
    {
        public static IServiceLocator Locator { get; } = new ServiceLocator();
    }
}
