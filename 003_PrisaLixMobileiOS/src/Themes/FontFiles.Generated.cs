/*
 * Supplies font face names as string properties on a class shaped like a strongly typed resource
 * wrapper. A lazily created ResourceManager and a settable culture sit beside getters that simply
 * return literal names. None of the name getters consults the ResourceManager or the culture, so
 * the values never vary by locale.
 */
namespace PrisaLix.Mobile.iOS.Themes
{
    public sealed class FontFileNames
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FontFileNames()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first read and kept in the static field, so later reads
                // return that same instance. Constructing it reads no resource, so a wrong base
                // name only shows up when a lookup is made.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrisaLix.Mobile.iOS.FontFileNames", typeof(FontFileNames).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static global::System.Globalization.CultureInfo Culture
        {
            set
            {
                // Write-only: it just stores the value, and the name properties below return the
                // same literal whatever culture is set.
                resourceCulture = value;
            }
        }

        public static string MarkPro
        { get => "MarkPro"; }

        public static string MarkProBold
        { get => "MarkProBold"; }

        public static string MarkProBook
        { get => "MarkProBook"; }

        public static string MarkProItalic
        { get => "MarkProItalic"; }

        public static string MarkProLight
        { get => "MarkProLight"; }

        public static string MarkProMedium
        { get => "MarkProMedium"; }

        public static string DINPro
        { get => "DINPro"; }

        public static string DINProBold
        { get => "DINProBold"; }

        public static string DINProCondBold
        { get => "DINProCondBold"; }

        public static string DINProMedium
        { get => "DINProMedium"; }
    }
}
