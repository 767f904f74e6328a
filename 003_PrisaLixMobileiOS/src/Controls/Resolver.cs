using System;
using MvvmCross;

namespace PrisaLix.Mobile.iOS.Controls
{
    /// <summary>
    /// Gets a shared instance: the registered one when the container has it, else a new one.
    /// </summary>
    public static class Resolver
    {
        public static T Resolve<T>() where T : class
        {
            return Mvx.IoCProvider.CanResolve<T>() ? Mvx.IoCProvider.Resolve<T>() : Activator.CreateInstance<T>();
        }
    }
}
