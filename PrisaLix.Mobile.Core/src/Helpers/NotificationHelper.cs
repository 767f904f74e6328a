/*
 * Holds static lookup tables that map condition enums to notification items. The conditions cover
 * system errors, account and profile states, wallet, payment history, logout, input validation,
 * liens, chatbot errors, refunds and server errors. A culture resource provider is resolved lazily
 * from the MvvmCross container.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Constants;
using MvvmCross;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static class NotificationHelper
    {
        /// <summary>
        /// Backing field for CultureResource; it is set on the first read and kept for the app's
        /// lifetime.
        /// </summary>
        private static ICultureResourceProvider _cultureResource;

        /// <summary>
        /// Like every table below, it has no initializer. It stays null until assigned, and a
        /// lookup before then throws.
        /// </summary>
        private static Dictionary<SystemErrorCondition, NotificationItem> SystemErrorNotifications;

        private static Dictionary<AccountInformationCondition, NotificationItem> AccountInfoNotifications;

        private static Dictionary<ProfileMessagingCondition, NotificationItem> ProfileNotifications;

        private static Dictionary<DashboardAccountMessagingCondition, NotificationItem> AccountNotifications;

        private static Dictionary<PaymentHistoryMessagingCondition, NotificationItem> PaymentHistoryNotifications;

        private static Dictionary<WalletMessagingCondition, NotificationItem> WalletNotifications;

        private static Dictionary<LogoutCondition, NotificationItem> LogoutNotifications;

        private static Dictionary<InputValidationMessaging, NotificationItem> InputValidationNotifications;

        private static Dictionary<ProfileAccessStatus, NotificationItem> ProfileAccessStatusNotifications;

        private static Dictionary<ProfileInformationCondition, NotificationItem> ProfileInformationNotifications;

        private static Dictionary<LienCodes, NotificationItem> LienCodesNotifications;

        private static Dictionary<ChatbotError, NotificationItem> ConversationNotifications;

        private static Dictionary<ProcessRefundMessagingCondition, NotificationItem> ProcessRefundsNotifications;
        
        private static Dictionary<SpeedpayError, NotificationItem> InternalServerErrorNotifications;
        
        /// <summary>
        /// The first read must come after ICultureResourceProvider is registered, or Resolve fails.
        /// </summary>
        private static ICultureResourceProvider CultureResource { [MethodImpl(MethodImplOptions.NoInlining)] get => _cultureResource ?? (_cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>()); }
    }
}
