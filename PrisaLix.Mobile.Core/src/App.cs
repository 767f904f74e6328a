using System;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;

using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.ViewModels;


namespace PrisaLix.Mobile.Core
{
    public sealed class App
        : MvxApplication
    {
        /// <summary>
        /// Raised when a screen changes the selected account.
        /// </summary>
        public static EventHandler<AccountSelectedEventArgs> AccountSelected;

        public override void Initialize()
        {
            // Every concrete type whose name ends in "Service" is bound to its interfaces as a
            // lazy singleton, so it is built on first resolve and then shared.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            // The HTTP services the mediators call live in the Api assembly; they share one client.
            typeof(ConnectionService).Assembly.CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHttpClient, ApiHttpClient>();

            CreatableTypes()
                .EndingWith("Mediator")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            CreatableTypes()
                .EndingWith("ValueConverter")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            // The Core helpers the view models take whose names end in none of those.
            CreatableTypes()
                .EndingWith("Provider")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            CreatableTypes()
                .EndingWith("Formatter")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            CreatableTypes()
                .EndingWith("Analytics")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            // Registered after the convention scan, so this per-resolve binding replaces the
            // singleton one and each resolve gets a new DocumentService.
            Mvx.IoCProvider.RegisterType<IDocumentService, DocumentService>();

            // Sign-in is always the first screen shown.
            RegisterAppStart<LoginViewModel>();
        }
    }
}
