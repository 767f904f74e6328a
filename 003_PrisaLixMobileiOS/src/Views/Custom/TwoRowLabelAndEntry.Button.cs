using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoRowLabelAndEntry
    {
        private UIButton _button;

        /// <summary>
        /// A button over the top row, so a tap on the row can select it; made on first use.
        /// </summary>
        public UIButton Button
        {
            get
            {
                if (_button == null)
                {
                    _button = new UIButton(UIButtonType.Custom) { TranslatesAutoresizingMaskIntoConstraints = false };
                    AddSubview(_button);
                    this.AddConstraints(_button.AtTopOf(this), _button.AtLeftOf(this), _button.AtRightOf(this), _button.Above(BottomRowEntry));
                }
                return _button;
            }
        }
    }
}
