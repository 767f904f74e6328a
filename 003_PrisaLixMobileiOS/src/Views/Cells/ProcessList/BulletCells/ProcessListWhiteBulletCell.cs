/*
 * Bullet cell whose text view is built with top 18, left 16, right 16 and bottom 18. The inherited
 * constraints pin it edge to edge, and the inherited bindings set its text, font and visibility
 * from the row.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList.BulletCells
{
    public sealed class ProcessListWhiteBulletCell : ProcessListBaseBulletCell
    {
        protected sealed override void CreateView()
        {
            InfoText = new PaddedTextView(top: 18, left: 16, right: 16, bottom: 18)
            {
                AccessibilityIdentifier = GetType().Name + "-InfoText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BulletFontMedium
            };
            ContentView.AddSubview(InfoText);
        }
    }
}
