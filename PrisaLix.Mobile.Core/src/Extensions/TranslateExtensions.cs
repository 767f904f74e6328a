namespace PrisaLix.Mobile.Core.Extensions
{
    public static class TranslateExtensions
    {
        /// <summary>
        /// The text of a resource key; the key itself when the resources have none.
        /// </summary>
        public static string Translate(this string key) => AppSession.AppResources.GetString(key) ?? key;

        /// <summary>
        /// The text ready to show: empty where the resources have none.
        /// </summary>
        public static void Render(this string text, out string rendered) => rendered = text ?? string.Empty;
    }
}
