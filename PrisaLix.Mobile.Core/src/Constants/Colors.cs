/*
 * Holds the app's palette as static System.Drawing colors that converters such as
 * AccountStateColorConverter and DebitAuthorizedColorValueConverter read by name. Most entries are
 * built from 32-bit 0xAARRGGBB literals, and a few reuse an earlier field. Those reusing fields
 * must come after their source, because static initializers run from top to bottom. Many names
 * share one value, but each literal is its own copy, so editing one leaves its twins unchanged;
 * only fields assigned from another field follow it.
 */
using System.Drawing;
using PrisaLix.Mobile.Models.Enums.Brands;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Colors based on the style guide.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Color.FromArgb(int) reads the bits as alpha, red, green and blue from the high byte to
        /// the low. A literal starting with 0xFF exceeds int.MaxValue, so the unchecked cast is
        /// needed to reinterpret it as a negative int instead of failing to compile.
        /// </summary>
        public static readonly Color Cta1 = Color.FromArgb(unchecked((int)0xFFC00A27));
        public static readonly Color Cta2 = Color.FromArgb(unchecked((int)0xFF941027));
        public static readonly Color DisabledOnLight1 = Color.FromArgb(unchecked((int)0xFFA3A3A3));
        public static readonly Color DisabledOnLight2 = Color.FromArgb(unchecked((int)0xFFCFCFCF));
        public static readonly Color DisabledOnDark1 = Color.FromArgb(unchecked((int)0xFF686666));
        /// <summary>
        /// Same value as Color.Gray, but it does not compare equal to DisabledButtonBackground; see
        /// that field.
        /// </summary>
        public static readonly Color DisabledOnDark2 = Color.FromArgb(unchecked((int)0xFF808080));
        public static readonly Color Info1 = Color.FromArgb(unchecked((int)0xFF0794BA));
        public static readonly Color Info2 = Color.FromArgb(unchecked((int)0xFFD0E7FF));
        public static readonly Color Info3 = Color.FromArgb(unchecked((int)0xFF4C99F4));
        public static readonly Color Success1 = Color.FromArgb(unchecked((int)0xFF5EB054));
        public static readonly Color Success2 = Color.FromArgb(unchecked((int)0xFFD8F4C9));
        /// <summary>
        /// Same value as Success1 and SuccessBorderColor. They are separate literals, so changing
        /// one does not move the others.
        /// </summary>
        public static readonly Color Success3 = Color.FromArgb(unchecked((int)0xFF5EB054));
        public static readonly Color Alert1 = Color.FromArgb(unchecked((int)0xFFBF0000));
        public static readonly Color Alert2 = Color.FromArgb(unchecked((int)0xFFFFD1D1));
        public static readonly Color Alert3 = Color.FromArgb(unchecked((int)0xFFDC5858));
        public static readonly Color Warning1 = Color.FromArgb(unchecked((int)0xFFF1911D));
        public static readonly Color Warning2 = Color.FromArgb(unchecked((int)0xFFF1CC1D));
        public static readonly Color Warning3 = Color.FromArgb(unchecked((int)0xFFC99A1C));
        public static readonly Color HeaderOnLight1 = Color.FromArgb(unchecked((int)0xFF000000));
        /// <summary>
        /// Same value as TextOnLight2. The header and text groups repeat values this way; for
        /// example, HeaderOnDark1 equals TextOnDark2.
        /// </summary>
        public static readonly Color HeaderOnLight2 = Color.FromArgb(unchecked((int)0xFF333333));
        public static readonly Color HeaderOnDark1 = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public static readonly Color HeaderOnDark2 = Color.FromArgb(unchecked((int)0xFFF0F0F0));
        /// <summary>
        /// Matches WhiteLabelBlackTextColor, while BlackFontColor differs from both in its red and
        /// green bytes.
        /// </summary>
        public static readonly Color TextOnLight1 = Color.FromArgb(unchecked((int)0xFF1a1919));
        public static readonly Color TextOnLight2 = Color.FromArgb(unchecked((int)0xFF333333));
        public static readonly Color TextOnDark1 = Color.FromArgb(unchecked((int)0xFFF0F0F0));
        /// <summary>
        /// Same value as White, HeaderOnDark1 and Background4.
        /// </summary>
        public static readonly Color TextOnDark2 = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public static readonly Color InteractionOnLight1 = Color.FromArgb(unchecked((int)0xFF167EAC));
        /// <summary>
        /// Same value as Grey151Color, GreyLabelTextColor and TabBarItemUnSelectedTextColor.
        /// </summary>
        public static readonly Color InteractionOnLight2 = Color.FromArgb(unchecked((int)0xFF666666));
        public static readonly Color InteractionOnLight3 = Color.FromArgb(unchecked((int)0xFFE5592E));
        /// <summary>
        /// Same value as Grey19Color.
        /// </summary>
        public static readonly Color InteractionOnLight4 = Color.FromArgb(unchecked((int)0xFFD9D9D9));
        public static readonly Color InteractionOnDark1 = Color.FromArgb(unchecked((int)0xFF509FC9));
        public static readonly Color InteractionOnDark2 = Color.FromArgb(unchecked((int)0xFFC2C2C2));
        /// <summary>
        /// Same value as MakePaymentLightFont.
        /// </summary>
        public static readonly Color InteractionOnDark3 = Color.FromArgb(unchecked((int)0xFFF09A76));
        public static readonly Color Background1 = Color.FromArgb(unchecked((int)0xFFF7F7F7));
        /// <summary>
        /// Identical to Background1.
        /// </summary>
        public static readonly Color Background2 = Color.FromArgb(unchecked((int)0xFFF7F7F7));
        public static readonly Color Background3 = Color.FromArgb(unchecked((int)0xFFF1ECE2));
        public static readonly Color Background4 = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        /// <summary>
        /// Same value as Gray further down.
        /// </summary>
        public static readonly Color Icon1 = Color.FromArgb(unchecked((int)0xFF5E5E5E));
        public static readonly Color Icon2 = Color.FromArgb(unchecked((int)0xFF444444));
        public static readonly Color Icon3 = Color.FromArgb(unchecked((int)0xFF847971));
        public static readonly Color TransparentBlack = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color TransparentWhite = Color.FromArgb(unchecked((int)0xFFFFFFFF));

        /// <summary>
        /// Message-banner triples give the background, font and border for each kind. This
        /// background repeats Success2, and the border repeats Success1.
        /// </summary>
        public static readonly Color SuccessBackgroundColor = Color.FromArgb(unchecked((int)0xFFD8F4C9));
        public static readonly Color SuccessFontColor = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color SuccessBorderColor = Color.FromArgb(unchecked((int)0xFF5EB054));
        public static readonly Color DisconnectBackgroundColor = Color.FromArgb(unchecked((int)0xFFFBCCC9));
        public static readonly Color DisconnectFontColor = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color DisconnectBorderColor = Color.FromArgb(unchecked((int)0xFFD9211C));
        public static readonly Color WarningMessageBackgroundColor = Color.FromArgb(unchecked((int)0xFFE2D69E));
        public static readonly Color WarningMessageFontColor = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color WarningMessageBorderColor = Color.FromArgb(unchecked((int)0xFFCE9305));
        /// <summary>
        /// Every value in this triple equals its WarningMessage counterpart above, so the two
        /// banner kinds look the same until one of them is edited.
        /// </summary>
        public static readonly Color InfoMessageBackgroundColor = Color.FromArgb(unchecked((int)0xFFE2D69E));
        public static readonly Color InfoMessageFontColor = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color InfoMessageBorderColor = Color.FromArgb(unchecked((int)0xFFCE9305));
        public static readonly Color CustomOrange = Color.FromArgb(unchecked((int)0xFFF86E14));
        /// <summary>
        /// Red, PrimaryRed and Cta1 hold the same ARGB value; the letter case of the hex digits
        /// makes no difference.
        /// </summary>
        public static readonly Color Red = Color.FromArgb(unchecked((int)0xFFc00a27));
        public static readonly Color Gray = Color.FromArgb(unchecked((int)0xFF5e5e5e));
        public static readonly Color White = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public static readonly Color Black = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color PrimaryRed = Color.FromArgb(unchecked((int)0xFFC00A27));
        public static readonly Color GlobalPaleGrey = Color.FromArgb(unchecked((int)0xfff3f2ed));
        /// <summary>
        /// Copies White when the type initializes. This works only because White is declared above;
        /// a field read before its own initializer runs still holds Color.Empty.
        /// </summary>
        public static readonly Color DefaultFontColor = White;
        public static readonly Color NoteFontColor = Color.FromArgb(unchecked((int)0xFF484848));
        /// <summary>
        /// The same ordering rule applies: PrimaryRed must stay above this line.
        /// </summary>
        public static readonly Color DefaultBackgroundColor = PrimaryRed;
        public static readonly Color DefaultBlueColor = Color.FromArgb(unchecked((int)0xFF00A1E1));
        public static readonly Color SecondaryBlue = Color.FromArgb(unchecked((int)0xFF0091c1));
        public static readonly Color DefaultButtonColor = Color.FromArgb(unchecked((int)0xFF0286b7));
        public static readonly Color DefaultButtonFont = White;
        public static readonly Color DefaultBlueButtonDisableTextColor = Color.FromArgb(unchecked((int)0xFF939598));
        /// <summary>
        /// Alpha byte 0x00 makes this fully transparent. The literal fits in an int, so no
        /// unchecked cast is needed.
        /// </summary>
        public static readonly Color TransparentColor = Color.FromArgb(0x00FFFFFF);
        public static readonly Color DefaultLinkColor = Color.FromArgb(unchecked((int)0xFF007ac3));
        public static readonly Color DefaultHeaderColor = Color.FromArgb(unchecked((int)0xFF6f6c57));
        public static readonly Color DefaultHeaderTitleFontColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public static readonly Color DefaultCaptionFontColor = Color.FromArgb(unchecked((int)0xFFffA51c));
        public static readonly Color DefaultBorderColor = Color.FromArgb(unchecked((int)0xFF727272));
        public static readonly Color DefaultContainerBackground = Color.FromArgb(unchecked((int)0xFFFAFAFA));
        public static readonly Color GreyFont = Color.FromArgb(unchecked((int)0xFF777b7b));
        public static readonly Color GreyFontWithAlpha = Color.FromArgb(unchecked((int)0xfffa747b7b));
        public static readonly Color MakePaymentLightFont = Color.FromArgb(unchecked((int)0xFFF09A76));

        /// <summary>
        /// TabBarItemUnSelectedColor repeats this value and TabBarItemSelectedColor repeats
        /// TabBarHighlightColor, both as separate literals.
        /// </summary>
        public static readonly Color TabBarBackgroundColor = Color.FromArgb(unchecked((int)0xFFeeeee6));
        public static readonly Color TabBarHighlightColor = Color.FromArgb(unchecked((int)0xFFd5d4cf));
        public static readonly Color TabBarItemSelectedColor = Color.FromArgb(unchecked((int)0xFFd5d4cf));
        public static readonly Color TabBarItemUnSelectedColor = Color.FromArgb(unchecked((int)0xFFeeeee6));
        public static readonly Color TabBarItemSelectedTextColor = Color.FromArgb(unchecked((int)0xFF000000));
        public static readonly Color TabBarItemUnSelectedTextColor = Color.FromArgb(unchecked((int)0xFF666666));
        public static readonly Color SelectedBorderColor = Color.FromArgb(unchecked((int)0xff0979d9));
        public static readonly Color PlaceholderColor = Color.FromArgb(unchecked((int)0xFFC7C7CD));
        public static readonly Color EntryBackgroundColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
        public static readonly Color Grey19Color = Color.FromArgb(unchecked((int)0xFFD9D9D9));
        public static readonly Color Grey151Color = Color.FromArgb(unchecked((int)0xFF666666));
        public static readonly Color LightGraySlightBlue = Color.FromArgb(unchecked((int)0xFFe9eef7));
        /// <summary>
        /// Same value as DefaultBlueColor, but it is a separate literal rather than a reference to
        /// it.
        /// </summary>
        public static readonly Color ProgressTintColor = Color.FromArgb(unchecked((int)0xFF00A1E1));
        public static readonly Color ProgressTrackTintColor = Color.FromArgb(unchecked((int)0xFFa5a5a5));
        public static readonly Color SwitchTintColor = PrimaryRed;
        /// <summary>
        /// This alias and the next one copy their sources once at startup. Moving either above its
        /// source would leave it as Color.Empty.
        /// </summary>
        public static readonly Color DashboardLinkBackgroundColor = DefaultContainerBackground;
        public static readonly Color DashboardCarouselBackgroundColor = Black;
        public static readonly Color ButtonShadowColor = Color.FromArgb(unchecked((int)0xFF838587));
        public static readonly Color ErrorRed = Color.FromArgb(unchecked((int)0xFFD0021B));
        /// <summary>
        /// Reads ErrorRed at initialization, so it follows ErrorRed's literal but must stay below
        /// it.
        /// </summary>
        public static readonly Color ValidationErrorTextColor = ErrorRed;
        /// <summary>
        /// Alpha 0xE4 is 228 of 255, so this zero-RGB overlay is about 89% opaque over the content
        /// beneath.
        /// </summary>
        public static readonly Color ModalOverlayColor = Color.FromArgb(unchecked((int)0xE4000000));

        public static readonly Color DropdownSelectedColor = Color.FromArgb(unchecked((int)0xFFfff3ed));
        public static readonly Color TotalDueDarkColor = Color.FromArgb(unchecked((int)0xFF484848));
        /// <summary>
        /// Same value as LightGraySlightBlue, InfoBoxColor and NavigationBarBgColor.
        /// </summary>
        public static readonly Color DefaultTableHeaderBackgroundColor = Color.FromArgb(unchecked((int)0xFFe9eef7));
        public static readonly Color DefaultTableDividerLineColor = Color.FromArgb(unchecked((int)0xFFad1028));
        public static readonly Color DarkGrayBodyAndTitleCopyColor = Color.FromArgb(unchecked((int)0xFF181818));
        public static readonly Color DividerLineColor = Color.FromArgb(unchecked((int)0xFFe1e3e6));
        /// <summary>
        /// Same value as GlobalPaleGrey.
        /// </summary>
        public static readonly Color PaleGrey = Color.FromArgb(unchecked((int)0xfff3f2ed));
        public static readonly Color InfoBoxColor = Color.FromArgb(unchecked((int)0xFFe9eef7));
        /// <summary>
        /// Same value as DividerLineColor.
        /// </summary>
        public static readonly Color InfoBoxVerticleLineColor = Color.FromArgb(unchecked((int)0xFFe1e3e6));
        /// <summary>
        /// Same value as DefaultCaptionFontColor.
        /// </summary>
        public static readonly Color ProfileInitialsBackgroundColor = Color.FromArgb(unchecked((int)0xFFFFa51c));
        public static readonly Color NavigationBarBgColor = Color.FromArgb(unchecked((int)0xFFe9eef7));
        /// <summary>
        /// Same value as NoteFontColor, TotalDueDarkColor, WhiteLabelGreyTextColor and Charcoal.
        /// </summary>
        public static readonly Color NavigationBarTextColor = Color.FromArgb(unchecked((int)0xFF484848));
        public static readonly Color WhiteLabelBlackTextColor = Color.FromArgb(unchecked((int)0xFF1A1919));
        public static readonly Color WhiteLabelGreyTextColor = Color.FromArgb(unchecked((int)0xFF484848));
        public static readonly Color GreyLabelTextColor = Color.FromArgb(unchecked((int)0xFF666666));
        public static readonly Color BlackFontColor = Color.FromArgb(unchecked((int)0xFF1b1a19));
        public static readonly Color Charcoal = Color.FromArgb(unchecked((int)0xFF484848));
        /// <summary>
        /// Color.Gray is a named known color, and System.Drawing equality also compares the name.
        /// So it is not equal to a FromArgb color with the same 0xFF808080 value, such as
        /// DisabledOnDark2.
        /// </summary>
        public static readonly Color DisabledButtonBackground = Color.Gray;
    }
}
