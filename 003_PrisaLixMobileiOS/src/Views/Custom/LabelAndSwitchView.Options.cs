namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class LabelAndSwitchView
    {
        /// <summary>
        /// Label and switch side by side, the one layout this view has; callers pass
        /// vertical: false to say so.
        /// </summary>
        public LabelAndSwitchView(bool vertical)
            : this()
        {
        }

        /// <summary>
        /// The height of the switch in points; the switch is scaled from its standard 31 points.
        /// </summary>
        public nfloat IconSize
        {
            set => Switch.Transform = CoreGraphics.CGAffineTransform.MakeScale(value / 31, value / 31);
        }

        /// <summary>
        /// How opaque the row is: 1 shows it fully, less greys it out.
        /// </summary>
        public float Opacity
        {
            get => (float)Alpha;
            set => Alpha = value;
        }
    }
}
