using System.Resources;

namespace PrisaLix.Mobile.Core
{
    /// <summary>
    /// What the running app shares: the string resources every text is read from (the same
    /// resources as TextConstants.ResourceManager, built apart from TextConstants so that its
    /// static texts can be read while it is being set up). Keys are matched whatever their case,
    /// as the resources hold a name once in any case (screens read "cancel" and "Cancel").
    /// </summary>
    public static class AppSession
    {
        public static ResourceManager AppResources { get; set; } =
            new ResourceManager("PrisaLix.Mobile.Core.Constants.TextConstants", typeof(AppSession).Assembly) { IgnoreCase = true };
    }
}
