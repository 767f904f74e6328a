using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class ModalNavigationViewController<TViewModel>
    {
        private UILabel _modalTitleLabel;
        private Style _styleId;

        /// <summary>
        /// The modal's title, shown in its navigation bar once first asked for.
        /// </summary>
        protected UILabel ModalTitleLabel
        {
            get
            {
                if (_modalTitleLabel == null)
                {
                    _modalTitleLabel = new UILabel { TextAlignment = UITextAlignment.Center };
                    NavigationItem.TitleView = _modalTitleLabel;
                }
                return _modalTitleLabel;
            }
        }

        /// <summary>
        /// The modal's named style; the screen takes its background colour.
        /// </summary>
        public Style StyleId
        {
            get => _styleId;
            set
            {
                _styleId = value;
                View.BackgroundColor = Theme.Current.Style(value).BackgroundColor;
            }
        }
    }
}
