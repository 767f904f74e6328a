/*
 * Lists the id parts of the payment page elements as constants, each value equal to its own name.
 * GetId joins the owner's type name, an underscore and one of these parts. For an owner whose type
 * is named ReviewViewModel, GetId(ViewIdentifiers.Title) gives "ReviewViewModel_Title", so the
 * same part stays distinct across screens. These are compile-time constants, so their values are
 * copied into the assemblies that use them, and those assemblies must be rebuilt after a change.
 */
namespace PrisaLix.Mobile.iOS.Controls
{
    /// <summary>
    /// Element id prefixes and names of the payment pages, made unique per view model with GetId.
    /// </summary>
    public static class ViewIdentifiers
    {
        /// <summary>
        /// Ids are only distinct per owner type, since GetId adds nothing else. Two controls given
        /// the same part on one screen end up with the same id.
        /// </summary>
        public const string AccountInfo = "AccountInfo";
        public const string AmountDueText = "AmountDueText";
        public const string AmountLeftLabel = "AmountLeftLabel";
        public const string AmountValueLabel = "AmountValueLabel";
        public const string Body = "Body";
        public const string Button = "Button";
        public const string CancelButton = "CancelButton";
        public const string DatePicker = "DatePicker";
        public const string Description = "Description";
        public const string Disclaimer = "Disclaimer";
        public const string EditAmountButton = "EditAmountButton";
        public const string EditAmountValidation = "EditAmountValidation";
        public const string EditEmailLabel = "EditEmailLabel";
        public const string EditEmailText = "EditEmailText";
        public const string EditEmailValidation = "EditEmailValidation";
        public const string EditPaymentDateButton = "EditPaymentDateButton";
        public const string EditPaymentDateValidation = "EditPaymentDateValidation";
        public const string EditPaymentFrequencyButton = "EditPaymentFrequencyButton";
        public const string EditPaymentMethodButton = "EditPaymentMethodButton";
        public const string EditPaymentMethodValidation = "EditPaymentMethodValidation";
        public const string Eyebrow = "Eyebrow";
        public const string Header = "Header";
        public const string Lead = "Lead";
        public const string MakeAndModelText = "MakeAndModelText";
        public const string MakeLogoImage = "MakeLogoImage";
        public const string PageblockButtonPrefix = "PageblockButtonPrefix";
        public const string PageblockImage = "PageblockImage";
        public const string PageblockTextPrefix = "PageblockTextPrefix";
        public const string PaymentDateLeftLabel = "PaymentDateLeftLabel";
        public const string PaymentDateValueLabel = "PaymentDateValueLabel";
        public const string PaymentFrequencyLeftLabel = "PaymentFrequencyLeftLabel";
        public const string PaymentFrequencyValueLabel = "PaymentFrequencyValueLabel";
        public const string PaymentMethodLeftLabel = "PaymentMethodLeftLabel";
        public const string PaymentMethodValueLabel = "PaymentMethodValueLabel";
        public const string Primary = "Primary";
        public const string ReviewButton = "ReviewButton";
        public const string Secondary = "Secondary";
        public const string SubmitButton = "SubmitButton";
        public const string TermsAndConditionsText = "TermsAndConditionsText";
        public const string TermsAndConditionsValidation = "TermsAndConditionsValidation";
        public const string Tertiary = "Tertiary";
        public const string Text = "Text";
        public const string Title = "Title";
    }
}
