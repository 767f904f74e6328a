using System;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The service locator interface
    /// </summary>
    public interface IServiceLocator
    {
        /// <summary>
        /// Resolves a service by type signature.
        /// 
        /// NOTE: You should generally use Dependency Injection when working with ViewModels and 
        /// keep out service locator pattern. However, it is permissible to use the service locator
        /// in non ViewModel scenarios such as in Converters.
        /// </summary>
        /// <typeparam name="T">the type signature</typeparam>
        [MethodImpl(MethodImplOptions.NoInlining)]
        T Resolve<T>() where T : class;

        /// <summary>
        /// Resolves a service by type signature.
        /// 
        /// NOTE: You should generally use Dependency Injection when working with ViewModels and 
        /// keep out service locator pattern. However, it is permissible to use the service locator
        /// in non ViewModel scenarios such as in Converters.
        /// </summary>
        /// <param name="type">the type signature</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object Resolve(Type type);
    }
}
