/*
 * Layout sizes as plain integers with no stated unit. A private set of base steps feeds public
 * groups that name each size by use: icons, logos, margins, padding, corner radius and borders.
 * Code outside the class sees only the named sizes, so a new step needs a public name before it
 * can be used.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class Dimensions
    {
        /// <summary>
        /// Private, so these steps are reachable only through the named sizes. Editing a step
        /// changes every size built on it: Size32 feeds both ContentIcon.Small and
        /// SystemIcon.Large.
        /// </summary>
        private static class Constraints
        {
            public const int Size0 = 0;

            public const int Size4 = 4;

            public const int Size5 = 5;

            public const int Size8 = 8;

            public const int Size10 = 10;

            public const int Size12 = 12;

            public const int Size15 = 15;

            public const int Size16 = 16;

            public const int Size20 = 20;

            public const int Size24 = 24;

            public const int Size28 = 28;

            public const int Size30 = 30;

            public const int Size32 = 32;

            public const int Size36 = 36;

            public const int Size40 = 40;
        }

        public static class ContentIcon
        {
            public const int SmallHeight = Constraints.Size32;

            public const int SmallWidth = Constraints.Size32;

            /// <summary>
            /// The medium and large sizes are literals, not steps, so editing the steps leaves them
            /// at 48 and 64.
            /// </summary>
            public const int MediumHeight = 48;

            public const int MediumWidth = 48;

            public const int LargeHeight = 64;

            public const int LargeWidth = 64;
        }

        public static class Logos
        {
            /// <summary>
            /// Literal widths; the large width is twice the standard one.
            /// </summary>
            public const int BrandImageWidth = 60;

            public const int BrandImageLargeWidth = 120;
        }

        public static class Margin
        {
            public const int None = Constraints.Size0;

            /// <summary>
            /// Vertical margins for page block parts: header, lead and body share 8, eyebrow and
            /// button share 16, and image has 24.
            /// </summary>
            public const int PageblockImageVertical = Constraints.Size24;

            public const int PageblockEyebrowVertical = Constraints.Size16;

            public const int PageblockHeaderVertical = Constraints.Size8;

            public const int PageblockLeadVertical = Constraints.Size8;

            public const int PageblockBodyVertical = Constraints.Size8;

            public const int PageblockButtonVertical = Constraints.Size16;
        }

        public static class Padding
        {
            public const int PageblockVertical = Constraints.Size40;

            public const int PageblockHorizontal = Constraints.Size24;
        }

        public static class Radius
        {
            public const int Background = Constraints.Size10;
        }

        public static class SystemIcon
        {
            public const int SmallHeight = Constraints.Size16;

            public const int SmallWidth = Constraints.Size16;

            public const int LargeHeight = Constraints.Size32;

            public const int LargeWidth = Constraints.Size32;
        }

        /// <summary>
        /// A literal 1, not taken from the steps.
        /// </summary>
        public const int BorderedViewBorderWidth = 1;

        public const int ButtonWidthOffset = Constraints.Size15;
    }
}
