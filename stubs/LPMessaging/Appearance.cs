// Stand-in for the WelraRa messaging (chat) SDK (native, not served here): the chat screen's
// appearance settings; they are kept (nothing draws the chat here).
using UIKit;

namespace LPMessaging
{
    public static class MessagingAppearanceConfig
    {
        public static BubbleSide Incoming { get; } = new BubbleSide();

        public static BubbleSide Outgoing { get; } = new BubbleSide();

        public static TextInputAppearance TextInput { get; } = new TextInputAppearance();

        public static MessageScreenAppearance MessageScreen { get; } = new MessageScreenAppearance();

        public class TextAppearance
        {
            public UIFont Font { get; set; }

            public UIColor TextColor { get; set; }
        }

        public class BubbleSide
        {
            public MessageBubbleAppearance MessageBubble { get; } = new MessageBubbleAppearance();
        }

        public class MessageBubbleAppearance
        {
            public UIColor BackgroundColor { get; set; }

            public nfloat CornerRadius { get; set; }

            public TextAppearance Author { get; } = new TextAppearance();

            public TextAppearance Text { get; } = new TextAppearance();

            public TextAppearance Time { get; } = new TextAppearance();
        }

        public class TextInputAppearance
        {
            public TextAppearance Text { get; } = new TextAppearance();

            public TextAppearance Placeholder { get; } = new TextAppearance();

            public NavigationBarAppearance NavigationBar { get; } = new NavigationBarAppearance();
        }

        public class NavigationBarAppearance
        {
            public UIColor BackgroundColor { get; set; }

            public TextAppearance TitleText { get; } = new TextAppearance();

            public UIImage MenuIcon { get; set; }
        }

        public class MessageScreenAppearance
        {
            public RichContentAppearance RichContent { get; } = new RichContentAppearance();

            public TextAppearance BarTitle { get; } = new TextAppearance();
        }

        public class RichContentAppearance
        {
            public RoundedButtonAppearance RoundedButton { get; } = new RoundedButtonAppearance();
        }

        public class RoundedButtonAppearance
        {
            public TextAppearance TitleLabel { get; } = new TextAppearance();

            public bool SelectableItems { get; set; }
        }
    }
}
