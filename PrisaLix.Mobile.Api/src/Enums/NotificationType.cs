/*
 * Kinds of notification, from outcome and error kinds to ones named after pages;
 * SuccessfulOperation is the zero default.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum NotificationType
    {
        SuccessfulOperation,
        AccountUpdated,
        Error,
        ErrorTypeOne,
        ErrorTypeTwo,
        Fail,
        ViewWarning,
        TwoFactorEnabled,
        AddBankPage,
        AddVehiclePage,
        BankAccountUpdatedPage,
        BankLogin,
        BenefitsMainDashboard,
        BenefitsLevelOneDashboard,
        BenefitsLevelTwoDashboard,
        StackVehicle
    }
}
