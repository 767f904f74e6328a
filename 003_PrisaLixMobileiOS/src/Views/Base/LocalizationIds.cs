/*
 * Groups string keys by screen. Each nested class holds the keys of one screen or shared area.
 * Every key's value is that class's name, an underscore, then the constant's own name.
 */
namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Localization keys of the payment screens.
    /// </summary>
    public static class LocalizationIds
    {
        /// <summary>
        /// Keys for the payment confirmation screen, including three paperless anchors (email,
        /// login, password) and the statement text.
        /// </summary>
        public static class ConfirmPaymentTemplate
        {
            public const string ConfirmationAmount = "ConfirmPaymentTemplate_ConfirmationAmount";
            public const string ConfirmationDate = "ConfirmPaymentTemplate_ConfirmationDate";
            public const string DisclaimerText = "ConfirmPaymentTemplate_DisclaimerText";
            public const string PaperlessEmailAnchor = "ConfirmPaymentTemplate_PaperlessEmailAnchor";
            public const string PaperlessLoginAnchor = "ConfirmPaymentTemplate_PaperlessLoginAnchor";
            public const string PaperlessPasswordAnchor = "ConfirmPaymentTemplate_PaperlessPasswordAnchor";
            public const string PaymentConfirmationMessage = "ConfirmPaymentTemplate_PaymentConfirmationMessage";
            public const string PaymentConfirmationTitle = "ConfirmPaymentTemplate_PaymentConfirmationTitle";
            public const string Statement = "ConfirmPaymentTemplate_Statement";
        }
        /// <summary>
        /// Keys shared across screens rather than owned by one template.
        /// </summary>
        public static class Global
        {
            public const string ReturnButtonTitle = "Global_ReturnButtonTitle";
        }
        /// <summary>
        /// Keys for the amount-selection screen. The string value, not the constant name, is the
        /// key, so renaming a constant leaves its key unchanged.
        /// </summary>
        public static class PaymentAmount
        {
            public const string ConfirmAmountLabel = "PaymentAmount_ConfirmAmountLabel";
            public const string OtherAmountCoreInformationLabel = "PaymentAmount_OtherAmountCoreInformationLabel";
            public const string SelectAmountLabel = "PaymentAmount_SelectAmountLabel";
        }
    }
}
