/*
 * Collects the design system's values as static fields set once on first use: spacing steps from 4
 * to 32 points, heights and paddings derived from them, brand colours, and MarkPro fonts.
 */
using System;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// Sizes, colours and fonts of the app's design system.
    /// </summary>
    public static class MiviToAppStyle
    {
        public static readonly nfloat SizeSmall = 4;
        public static readonly nfloat SizeMediumSmall = 8;
        public static readonly nfloat SizeMedium = 12;
        public static readonly nfloat SizeLarge = 16;
        public static readonly nfloat SizeUltra = 24;
        public static readonly nfloat SizeXUltra = 32;

        /// <summary>
        /// This height is taken from the lead line height of the Fonts theme, so it follows that
        /// value.
        /// </summary>
        public static readonly nfloat TallLabelHeight = Fonts.LeadLineHeight;
        public static readonly nfloat LoanExpressNavigationViewHeight = 44;

        /// <summary>
        /// Static fields initialize in the order they are written, so the sizes used here must stay
        /// declared above, or they would read as zero. This padding is 16 wide (SizeLarge) and 8
        /// high (SizeMediumSmall).
        /// </summary>
        public static readonly CGSize GenericPadding = new CGSize(SizeLarge, SizeMediumSmall);
        /// <summary>
        /// Width is SizeXUltra plus SizeLarge, 32 + 16 = 48 points; height is SizeMedium, 12
        /// points.
        /// </summary>
        public static readonly CGSize ProportionalPadding = new CGSize(SizeXUltra + SizeLarge, SizeMedium);

        public static readonly UIColor SlateGray = UIColor.FromRGB(0x70, 0x80, 0x90);
        public static readonly UIColor MediumGray = UIColor.FromRGB(0x80, 0x80, 0x80);
        public static readonly UIColor BrandBlue = UIColor.FromRGB(0x00, 0x3D, 0x79);
        public static readonly UIColor RemotePrimaryDefaultBlue = UIColor.FromRGB(0x4C, 0x99, 0xF4);
        public static readonly UIColor PaleCornflowerBlue = UIColor.FromRGB(0xAB, 0xCD, 0xEF);
        public static readonly UIColor CornflowerBlueConstant = UIColor.FromRGB(0x64, 0x95, 0xED);
        public static readonly UIColor BorderGrayConstant = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        public static readonly UIColor TableSeparatorColor = UIColor.FromRGB(0xE0, 0xE0, 0xE0);
        public static readonly UIColor BaseBackgroundColor = UIColor.White;

        /// <summary>
        /// These fonts are built with UIFont.FromName, so each one is null if its face is not
        /// installed.
        /// </summary>
        public static readonly UIFont RegularNormal = UIFont.FromName(FontFileNames.MarkPro, 16);
        public static readonly UIFont SemiLargeRegular = UIFont.FromName(FontFileNames.MarkPro, 20);
        public static readonly UIFont SemiLargeSemibold = UIFont.FromName(FontFileNames.MarkProMedium, 20);
    }
}
