/*
 * Local asset kinds: None is 0 and means no asset, and DebitNextGenHtml is 1.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum LocalAssetType
    {
        None,
        DebitNextGenHtml
    }
}
