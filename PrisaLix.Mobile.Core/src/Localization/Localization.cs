namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// The app's strings the platform views read: a label text from the string resources and the
    /// payment method card's accessibility ids.
    /// </summary>
    public static class Localization
    {
        public static LocalizationStrings Strings { get; } = new LocalizationStrings();
    }

    public sealed class LocalizationStrings
    {
        public string LABEL_TEXT => Localizer.GetString(nameof(LABEL_TEXT));

        public string PAYMENT_METHOD_NAME_LABEL_TEXT_ACCESSIBILITY_ID => nameof(PAYMENT_METHOD_NAME_LABEL_TEXT_ACCESSIBILITY_ID);

        public string PAYMENT_METHOD_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID => nameof(PAYMENT_METHOD_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID);

        public string PAYMENT_METHOD_EXPIRATION_LABEL_TEXT_ACCESSIBILITY_ID => nameof(PAYMENT_METHOD_EXPIRATION_LABEL_TEXT_ACCESSIBILITY_ID);

        public string PAYMENT_METHOD_STANDARD_STRING => nameof(PAYMENT_METHOD_STANDARD_STRING);
    }
}
