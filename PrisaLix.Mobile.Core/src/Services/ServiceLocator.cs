/*
 * Forwards typed and Type-based resolution to the MvvmCross IoC provider, so IServiceLocator
 * callers receive whatever the container has registered.
 */
using PrisaLix.Mobile.Core.Events;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross.IoC;
using System;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Internal service locator behind the interface.
    /// </summary>
    internal sealed class ServiceLocator : IServiceLocator
    {
        public T Resolve<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

        public object Resolve(Type type) => Mvx.IoCProvider.Resolve(type);
    }
}
