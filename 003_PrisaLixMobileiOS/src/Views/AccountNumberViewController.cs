using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// A full-screen view that shows one text large in the middle, with a Done button that
    /// closes it.
    /// </summary>
    public sealed class AccountNumberViewController : UIViewController
    {
        private readonly string _text;

        public AccountNumberViewController(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Whether the screen offers the live chat; this screen has no bar item for it.
        /// </summary>
        public bool WillDisplayLiveChatIcon { get; set; }

        /// <summary>
        /// Puts the Done button that closes the screen in its navigation item.
        /// </summary>
        public void BindNavigationBar()
        {
            NavigationItem.RightBarButtonItem = new UIBarButtonItem(UIBarButtonSystemItem.Done, (sender, e) => DismissViewController(true, null));
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            View.BackgroundColor = UIColor.White;
            View.AddSubview(new UILabel
            {
                Frame = View.Bounds,
                Text = _text,
                TextAlignment = UITextAlignment.Center,
                Font = UIFont.BoldSystemFontOfSize(32),
            });
        }
    }
}
