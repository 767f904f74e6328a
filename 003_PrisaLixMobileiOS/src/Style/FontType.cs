/*
 * Font weight for UIHelper.GetFont: Regular selects MarkPro, Bold MarkProBold.
 */
namespace PrisaLix.Mobile.iOS.Style
{
    public enum FontType
    {
        Regular,
        Bold
    }
}
