/*
 * Replaces the parent bullet cell's text view with one whose accessibility identifier comes from
 * the runtime type name. Constraints and bindings are inherited unchanged, so this override must
 * assign InfoText.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList.BulletCells
{
    public class ProcessListGreyBulletCell : ProcessListBaseBulletCell
    {
        protected override void CreateView()
        {
            // For this class the identifier is "ProcessListGreyBulletCell-InfoText".
            InfoText = new PaddedTextView() {
                AccessibilityIdentifier = GetType().Name + "-InfoText",
                TranslatesAutoresizingMaskIntoConstraints = false,
                TextColor = GMTheme.GMDarkBlue,
                Font = AnnotatedStyles.BulletFontMedium
            };

            ContentView.AddSubview(InfoText);
        }
    }
}
