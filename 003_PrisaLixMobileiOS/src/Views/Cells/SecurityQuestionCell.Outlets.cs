using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class SecurityQuestionCell
    {
        /// <summary>
        /// The question's text; it wraps over as many lines as it needs.
        /// </summary>
        private readonly UILabel SecurityQuestion = new UILabel { Lines = 0, TranslatesAutoresizingMaskIntoConstraints = false };
    }
}
