/*
 * Groups the payment screens' accessibility identifiers into nested classes, one for each template
 * or screen. Each grouped value is the class name, an underscore and the constant name, so
 * identifiers from different groups cannot clash.
 */
namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Accessibility identifiers of the payment screens.
    /// </summary>
    public static class AccessibilityIdentifiers
    {
        public static class ConfirmPaymentTemplate
        {
            public const string AccountDetails = "ConfirmPaymentTemplate_AccountDetails";
            public const string Disclaimer = "ConfirmPaymentTemplate_Disclaimer";
            public const string Make = "ConfirmPaymentTemplate_Make";
            public const string Return = "ConfirmPaymentTemplate_Return";
            public const string SpeedPayLogo = "ConfirmPaymentTemplate_SpeedPayLogo";
            public const string Statement = "ConfirmPaymentTemplate_Statement";
        }
        public static class Generic
        {
            /// <summary>
            /// Belongs to no single screen, so its group is Generic.
            /// </summary>
            public const string ModalBackButton = "Generic_ModalBackButton";
        }
        /// <summary>
        /// Sits directly in the outer class, so its value has no group prefix.
        /// </summary>
        public const string LogoImage = "LogoImage";
        public static class ModalTemplate
        {
            public const string CloseButton = "ModalTemplate_CloseButton";
        }
        public static class PaymentAmount
        {
            public const string SelectAmount = "PaymentAmount_SelectAmount";
        }
    }
}
