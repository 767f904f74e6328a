using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The sign-in details of the paperless promo: e-mail, login and password, each a caption
    /// (anchor) and its value.
    /// </summary>
    public sealed partial class PaperlessView
    {
        public readonly UILabel EmailAnchor = new UILabel();
        public readonly PaddedLabel EmailText = new PaddedLabel();
        public readonly UILabel LoginAnchor = new UILabel();
        public readonly PaddedLabel LoginText = new PaddedLabel();
        public readonly UILabel PasswordAnchor = new UILabel();
        public readonly PaddedLabel PasswordText = new PaddedLabel();
    }
}
