using PrisaLix.Mobile.iOS.Constants;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A wrapping label in the muted description style.
    /// </summary>
    public sealed class DescriptionLabel : UILabel
    {
        public DescriptionLabel()
        {
            Lines = 0;
            TextColor = MiviToAppStyle.SlateGray;
            Font = MiviToAppStyle.RegularNormal;
        }
    }
}
