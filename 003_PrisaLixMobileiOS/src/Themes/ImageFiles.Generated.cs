/*
 * Supplies image asset names as string properties, each a path under icons/, next to a lazily
 * built ResourceManager and a settable culture in the shape of a resource wrapper. The getters
 * return literals and never consult the manager or the culture, so each name is fixed at compile
 * time and is the same in every locale. Nothing here checks that a named asset exists.
 */
namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// Sealed, with an internal constructor, so only this assembly can create instances; every name
    /// is static, so no instance is needed to read one.
    /// </summary>
    public sealed class ImageFileNames
    {

        /// <summary>
        /// Null until ResourceManager is first read, then holds the one manager for the class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageFileNames()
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
                // Uses a reference comparison against null, so no overloaded equality can
                // interfere; the first read builds the manager, and later reads reuse it.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name differs from this class's name, so resources are looked up
                    // under that base name in this assembly, not under ImageFileNames.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrisaLix.Mobile.iOS.RestructureImageFileNames", typeof(ImageFileNames).Assembly);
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
                // Stored only; the paths below ignore it.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Every path except VehicleAccountInformation is icons/ followed by the property's own
        /// name, and callers receive the string unchanged.
        /// </summary>
        public static string CheckboxUnchecked
        { get => "icons/CheckboxUnchecked"; }

        public static string CheckboxChecked
        { get => "icons/CheckboxChecked"; }

        public static string BackWhiteArrow
        { get => "icons/BackWhiteArrow"; }

        public static string BlueBackArrow
        { get => "icons/BlueBackArrow"; }

        public static string BlueForwardArrow
        { get => "icons/BlueForwardArrow"; }

        public static string GrayBackArrow
        { get => "icons/GrayBackArrow"; }

        public static string GrayForwardArrow
        { get => "icons/GrayForwardArrow"; }

        public static string BuickLogo
        { get => "icons/BuickLogo"; }

        /// <summary>
        /// Several brand marks come as a normal and a Large entry, each a separate asset name.
        /// </summary>
        public static string BuickLogoLarge
        { get => "icons/BuickLogoLarge"; }

        public static string ChatIcon
        { get => "icons/ChatIcon"; }

        public static string ChatBadgeIcon
        { get => "icons/ChatBadgeIcon"; }

        public static string CloseIcon
        { get => "icons/CloseIcon"; }

        public static string ContinueArrowIcon
        { get => "icons/ContinueArrowIcon"; }

        public static string DownArrowIcon
        { get => "icons/DownArrowIcon"; }

        public static string UpArrowIcon
        { get => "icons/UpArrowIcon"; }

        public static string TabHomeIcon
        { get => "icons/TabHomeIcon"; }

        public static string TabPaymentIcon
        { get => "icons/TabPaymentIcon"; }

        public static string TabSettingIcon
        { get => "icons/TabSettingIcon"; }

        public static string TabSupportIcon
        { get => "icons/TabSupportIcon"; }

        /// <summary>
        /// Active and inactive variants are separate assets; choosing between them is left to the
        /// caller.
        /// </summary>
        public static string ActivePasswordIcon
        { get => "icons/ActivePasswordIcon"; }

        public static string InactivePasswordIcon
        { get => "icons/InactivePasswordIcon"; }

        public static string ActiveUserIdIcon
        { get => "icons/ActiveUserIdIcon"; }

        public static string InactiveUserIdIcon
        { get => "icons/InactiveUserIdIcon"; }

        public static string ChevroletLogo
        { get => "icons/ChevroletLogo"; }

        public static string ChevroletLogoLarge
        { get => "icons/ChevroletLogoLarge"; }

        public static string ConfirmationIcon
        { get => "icons/ConfirmationIcon"; }

        public static string RadioCheck
        { get => "icons/RadioCheck"; }

        public static string RadioCheckEmpty
        { get => "icons/RadioCheckEmpty"; }

        public static string DeleteIcon
        { get => "icons/DeleteIcon"; }

        public static string EditIcon
        { get => "icons/EditIcon"; }

        public static string SpeedPayLogo
        { get => "icons/SpeedPayLogo"; }

        public static string ErrorIcon
        { get => "icons/ErrorIcon"; }

        public static string SuccessIcon
        { get => "icons/SuccessIcon"; }

        public static string WarningIcon
        { get => "icons/WarningIcon"; }

        /// <summary>
        /// Pending and processed status icons are separate paths; no property maps a status value
        /// to its icon.
        /// </summary>
        public static string PendingStatus
        { get => "icons/PendingStatus"; }

        public static string ProcessedStatus
        { get => "icons/ProcessedStatus"; }

        public static string ChatOptionsIcon
        { get => "icons/ChatOptionsIcon"; }

        public static string Trash
        { get => "icons/Trash"; }

        public static string CadillacLogo
        { get => "icons/CadillacLogo"; }

        public static string CadillacLogoLarge
        { get => "icons/CadillacLogoLarge"; }

        public static string GMCLogo
        { get => "icons/GMCLogo"; }

        public static string GMCLogoLarge
        { get => "icons/GMCLogoLarge"; }

        /// <summary>
        /// The generic and no-brand logos sit beside the brand-specific ones, again as normal and
        /// Large pairs.
        /// </summary>
        public static string BrandLogoLarge
        { get => "icons/BrandLogoLarge"; }

        public static string NoBrandLogo
        { get => "icons/NoBrandLogo"; }

        public static string NoBrandLogoLarge
        { get => "icons/NoBrandLogoLarge"; }

        public static string Offers
        { get => "icons/Offers"; }

        public static string Dealership
        { get => "icons/Dealership"; }

        public static string MapIcon
        { get => "icons/MapIcon"; }

        public static string PhoneIcon
        { get => "icons/PhoneIcon"; }

        public static string CheckExample
        { get => "icons/CheckExample"; }

        public static string EmailIcon
        { get => "icons/EmailIcon"; }

        public static string TouchIDIcon
        { get => "icons/TouchIDIcon"; }

        public static string FaceIDIcon
        { get => "icons/FaceIDIcon"; }

        public static string HouseIcon
        { get => "icons/HouseIcon"; }

        public static string LeafIcon
        { get => "icons/LeafIcon"; }

        public static string BellIcon
        { get => "icons/BellIcon"; }

        public static string PaperlessLeaf
        { get => "icons/PaperlessLeaf"; }

        public static string AccountInformation
        { get => "icons/AccountInformation"; }

        /// <summary>
        /// Returns the same path as AccountInformation above, so both properties name one asset,
        /// and changing either literal splits them.
        /// </summary>
        public static string VehicleAccountInformation
        { get => "icons/AccountInformation"; }

        public static string PayoffQuote
        { get => "icons/PayoffQuote"; }

        public static string PaymentHistory
        { get => "icons/PaymentHistory"; }

        public static string Statements
        { get => "icons/Statements"; }

        public static string SafetyRecall
        { get => "icons/SafetyRecall"; }

        public static string NoVehicleImageLogo
        { get => "icons/NoVehicleImageLogo"; }

        public static string NoVehicleImageLogoLarge
        { get => "icons/NoVehicleImageLogoLarge"; }

        public static string VehicleBackgroundImage
        { get => "icons/VehicleBackgroundImage"; }

        public static string BrandLogoWhite
        { get => "icons/BrandLogoWhite"; }

        /// <summary>
        /// Screenshot images are stored as ordinary asset names under icons/, like every other
        /// entry.
        /// </summary>
        public static string MakePaymentScreenShot
        { get => "icons/MakePaymentScreenShot"; }

        public static string AutoPayScreenShot
        { get => "icons/AutoPayScreenShot"; }

        public static string ChatScreenShot
        { get => "icons/ChatScreenShot"; }

        public static string StatementsScreenShot
        { get => "icons/StatementsScreenShot"; }

        public static string InfoIcon
        { get => "icons/InfoIcon"; }

        public static string CardIcon
        { get => "icons/CardIcon"; }

        public static string MailIcon
        { get => "icons/MailIcon"; }

        public static string ProtectionIcon
        { get => "icons/ProtectionIcon"; }

        public static string HandshakeIcon
        { get => "icons/HandshakeIcon"; }

        public static string HandshakeIconLarge
        { get => "icons/HandshakeIconLarge"; }
    }
}
