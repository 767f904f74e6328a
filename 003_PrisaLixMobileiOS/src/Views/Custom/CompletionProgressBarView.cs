using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A horizontal progress bar, drawn in the progress bar colour that is current when it is made.
    /// </summary>
    public sealed class CompletionProgressBarView : StackView
    {
        private readonly UIView _bar = new UIView();

        public CompletionProgressBarView() : base(UILayoutConstraintAxis.Horizontal)
        {
            _bar.BackgroundColor = Colors.ProgressBarBackgroundColor;
            Stack.AddArrangedSubview(_bar);
        }
    }
}
