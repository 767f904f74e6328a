namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// How a container lays out its children when its size changes: at once, or not at all (while
    /// an animation runs).
    /// </summary>
    public enum LayoutStyle
    {
        NoLayout,
        ImmediateLayout
    }

    /// <summary>
    /// A footer that opens and closes; while closed only its toggle row shows.
    /// </summary>
    public class ExpandableFooterView : StackView
    {
        private LayoutStyle _childLayoutStyle = LayoutStyle.ImmediateLayout;

        public bool Expanded { get; set; }

        public LayoutStyle ChildLayoutStlye
        {
            get => _childLayoutStyle;
            set
            {
                _childLayoutStyle = value;
                if (value == LayoutStyle.ImmediateLayout)
                {
                    LayoutIfNeeded();
                }
            }
        }
    }
}
