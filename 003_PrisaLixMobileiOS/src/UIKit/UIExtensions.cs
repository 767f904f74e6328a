/*
 * Extension helpers for UIKit: a blue navigation bar style, layer shadows built from design values
 * (offset, blur, spread), content hugging and compression priorities, stack view insertion and
 * alert action colors. A second namespace adds IMvxLog overloads that log an NSError and also
 * report it to App Center Crashes.
 */
using System;
using System.Drawing;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace UIKit
{
    public static class UIExtensions
    {
        /// <summary>
        /// Makes the bar opaque and paints the bar, its tint and its bar tint in the primary blue.
        /// Empty background and shadow images stop the default background and hairline from
        /// showing.
        /// </summary>
        public static void UseBlueThemeNavigationBar(this UINavigationBar bar)
        {
            bar.Translucent = false;
            bar.TintColor = GMColor.PrimaryBlueColor;
            bar.BackgroundColor = GMColor.PrimaryBlueColor;
            bar.BarTintColor = GMColor.PrimaryBlueColor;
            bar.ShadowImage = new UIImage();
            bar.SetBackgroundImage(new UIImage(), UIBarMetrics.Default);

            // From iOS 11 on, empty back-indicator images are set only where none exists, and
            // every image view directly inside the bar's first subview is hidden.
            if (UIDevice.CurrentDevice.CheckSystemVersion(11, 0))
            {
                if (bar.BackIndicatorImage == null)
                    bar.BackIndicatorImage = new UIImage();
                if (bar.BackIndicatorTransitionMaskImage == null)
                    bar.BackIndicatorTransitionMaskImage = new UIImage();
                if (bar.Subviews.Length > 0)
                {
                    var sw = bar.Subviews[0];
                    foreach (var v in sw.Subviews)
                    {
                        if (v is UIImageView)
                        {
                            v.Hidden = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blur maps to half the shadow radius, so blur 20 gives radius 10. A zero spread uses the
        /// bounds as the path. Otherwise the bounds grow by the spread on each side: 100×40 bounds
        /// with spread 4 give a path rect at (-4, -4) sized 108×48. The path is taken from the
        /// bounds at call time and does not follow later size changes.
        /// </summary>
        public static void ApplySketchShadow(this CoreAnimation.CALayer layer, UIColor color, float opacity, nfloat x, nfloat y, nfloat blur, nfloat spread)
        {
            layer.ShadowColor = color.CGColor;
            layer.ShadowOpacity = opacity;
            layer.ShadowOffset = new CGSize(x, y);
            layer.ShadowRadius = blur / 2.0F;

            if (spread == 0)
            {
                layer.ShadowPath = UIBezierPath.FromRect(layer.Bounds).CGPath;
            }
            else
            {
                var rect = layer.Bounds.Inset(-spread, -spread);
                layer.ShadowPath = UIBezierPath.FromRect(rect).CGPath;
            }
        }

        public static void ApplySketchShadow(this CoreAnimation.CALayer layer, ShadowType shadow)
        {
            // The defaults are mid-gray at full alpha, opacity 0.5, no offset, blur 5 and no
            // spread; a type not listed keeps them. Cell, for example, gives opacity 0.08, offset
            // (0, 6) and radius 3.
            var color = UIColor.FromWhiteAlpha(0.5F, 1F);
            var opacity = 0.5f;
            var x = 0.0F;
            var y = 0.0F;
            var blur = 5.0F;
            var spread = 0.0F;

            switch (shadow)
            {
                case ShadowType.Edition: //offset:{0, 0},blur:2,spread:0
                    y = 0.0F;
                    blur = 2.0F;
                    break;
                case ShadowType.Onfocus: //offset:{0, 0},blur:5,spread:0
                    y = 0.0F;
                    blur = 5.0F;
                    break;
                case ShadowType.Cell: //offset:{0,6},opacity:0.08,blur:6
                    opacity = 0.08f;
                    y = 6.0F;
                    blur = 6.0F;
                    break;
                case ShadowType.Overlay: //offset:{0,8},opacity:0.15,blur:20
                    opacity = 0.15f;
                    y = 8.0F;
                    blur = 20.0F;
                    break;
                case ShadowType.OverlayWithBottomOffset: //offset:{0,8},opacity:0.11,blur:20
                    opacity = 0.11f;
                    y = 8.0F;
                    blur = 20.0F;
                    break;
            }
            layer.ApplySketchShadow(color, opacity, x, y, blur, spread);
        }

        /// <summary>
        /// Removes the Shadow by resetting all shadow related properties.
        /// Always call this method once before applying a Shadow and then again when removing the Shadow
        /// </summary>
        public static void ClearShadow(this CoreAnimation.CALayer layer)
        {
            layer.ShadowColor = UIColor.Black.CGColor;
            layer.ShadowOpacity = 0;
            layer.ShadowOffset = new CGSize(0, 0);
            layer.ShadowRadius = 0;
        }

        /// <summary>
        /// Low hugging lets the view grow taller than its content when there is room; high hugging
        /// holds it at its content height.
        /// </summary>
        public static void AllowViewToStretchVertically(this UIView view, bool allow)
        {
            if (allow)
                view.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Vertical);
            else
                view.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Vertical);

        }

        /// <summary>
        /// The vertical rule above, applied along the horizontal axis.
        /// </summary>
        public static void AllowViewToStretchHorizontally(this UIView view, bool allow)
        {
            if (allow)
                view.SetContentHuggingPriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Horizontal);
            else
                view.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Horizontal);
        }

        /// <summary>
        /// Low compression resistance lets the view shrink below its content height under pressure;
        /// high resistance keeps that height.
        /// </summary>
        public static void AllowViewToCompressVertically(this UIView view, bool allow)
        {
            if (allow)
                view.SetContentCompressionResistancePriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Vertical);
            else
                view.SetContentCompressionResistancePriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Vertical);
        }

        /// <summary>
        /// The vertical rule above, applied along the horizontal axis.
        /// </summary>
        public static void AllowViewToCompressHorizontally(this UIView view, bool allow)
        {
            if (allow)
                view.SetContentCompressionResistancePriority((float)UILayoutPriority.DefaultLow, UILayoutConstraintAxis.Horizontal);
            else
                view.SetContentCompressionResistancePriority((float)UILayoutPriority.DefaultHigh, UILayoutConstraintAxis.Horizontal);
        }

        /// <summary>
        /// Inserts at the index of viewInStack, so the new view lands just before it. If
        /// viewInStack is not among the arranged subviews, the loop ends at Length and the view is
        /// appended at the end.
        /// </summary>
        public static void InsertArrangedSubviewBefore(this UIStackView stackView, UIView viewToInsert, UIView viewInStack)
        {
            int index;
            for (index = 0; index < stackView.ArrangedSubviews.Length; index++)
            {
                var arranged = stackView.ArrangedSubviews[index];
                if (viewInStack == arranged)
                    break;
            }
            stackView.InsertArrangedSubview(viewToInsert, (nuint)index);
        }

        /// <summary>
        /// Without a color, the title uses the primary blue. A given color keeps only its red,
        /// green and blue, so its alpha is dropped. The color is set by key-value coding under
        /// titleTextColor.
        /// </summary>
        public static void SetTitleColor(this UIAlertAction alertAction, System.Drawing.Color? color = null)
        {
            var uicolor = color == null ? GMColor.PrimaryBlueColor : UIColor.FromRGB(color.Value.R, color.Value.G, color.Value.B);
            alertAction.SetValueForKey(uicolor, new NSString("titleTextColor"));
        }
    }
}

namespace MvvmCross.Logging
{
    using System;
    using Microsoft.AppCenter.Crashes;
    using Foundation;
    /// <summary>
    /// Each overload writes the NSError description to the log and also sends it to App Center
    /// Crashes as a handled error, wrapped in a new Exception with the same text.
    /// </summary>
    public static class LogExtensions
    {
        public static void Error(this IMvxLog logger, string message, NSError error)
        {
            string errorString = $"{message} NSError: {error.Description}";
            logger.Error(errorString);
            Crashes.TrackError(new Exception(errorString));
        }

        public static void Error(this IMvxLog logger, NSError error)
        {
            string errorString = $"NSError: {error.Description}";
            logger.Error(errorString);
            Crashes.TrackError(new Exception(errorString));
        }
    }
}
