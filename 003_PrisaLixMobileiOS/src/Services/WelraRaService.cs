using UIKit;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// The live-chat session of the screen on show: each screen that appears while the chat SDK
    /// is initialized starts a new one, tagged with its name.
    /// </summary>
    public sealed class WelraRaService
    {
        public static WelraRaService Instance { get; } = new WelraRaService();

        public string ScreenName { get; private set; }

        public UIViewController ViewController { get; private set; }

        public void StartNewLiveChatSession(string screenName, UIViewController viewController)
        {
            ScreenName = screenName;
            ViewController = viewController;
        }
    }
}
