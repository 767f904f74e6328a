/*
 * Serves the support texts. Each property passes its own name, via nameof, to
 * AppSession.AppResources.GetString on every read, so the text is looked up again each time and
 * the property name must match the resource key exactly.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class SupportResources
    {
        public static string Support => AppSession.AppResources.GetString(nameof(Support));
        public static string ChatMessageHeadingText => AppSession.AppResources.GetString(nameof(ChatMessageHeadingText));
        /// <summary>
        /// Several texts come as a message paired with a button text, such as ChatMessageText and
        /// ChatButtonText, and each one is its own entry.
        /// </summary>
        public static string ChatButtonText => AppSession.AppResources.GetString(nameof(ChatButtonText));
        public static string ChatMessageText => AppSession.AppResources.GetString(nameof(ChatMessageText));
        public static string FAQText => AppSession.AppResources.GetString(nameof(FAQText));
        public static string FAQButtonText => AppSession.AppResources.GetString(nameof(FAQButtonText));
        public static string ContactUsText => AppSession.AppResources.GetString(nameof(ContactUsText));
        public static string ContactUsButtonText => AppSession.AppResources.GetString(nameof(ContactUsButtonText));
        public static string ConnectWithUsText => AppSession.AppResources.GetString(nameof(ConnectWithUsText));
        /// <summary>
        /// Opening hours are held only as texts: HoursText, then a label and an hours string for
        /// weekdays, and the same again for weekends. No times are parsed or computed here, so
        /// changing the hours means changing the resource texts.
        /// </summary>
        public static string HoursText => AppSession.AppResources.GetString(nameof(HoursText));
        public static string WeekdayLabelText => AppSession.AppResources.GetString(nameof(WeekdayLabelText));
        public static string WeekdayHoursText => AppSession.AppResources.GetString(nameof(WeekdayHoursText));
        public static string WeekendLabelText => AppSession.AppResources.GetString(nameof(WeekendLabelText));
        public static string WeekendHoursText => AppSession.AppResources.GetString(nameof(WeekendHoursText));
        public static string CustomerSupportMessageText => AppSession.AppResources.GetString(nameof(CustomerSupportMessageText));
        public static string CustomerCareButtonText => AppSession.AppResources.GetString(nameof(CustomerCareButtonText));
    }
}
