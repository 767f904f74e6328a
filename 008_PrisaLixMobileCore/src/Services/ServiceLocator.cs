using PrisaLix.Mobile.Core.Events;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross.IoC;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Internal service locator behind the interface.
    /// </summary>
    internal sealed class ServiceLocator : IServiceLocator
    {
    }
}
