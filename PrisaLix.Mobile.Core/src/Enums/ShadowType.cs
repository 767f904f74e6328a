/*
 * Shadow styles for UI elements such as buttons, carousel cards, cells and overlays.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum ShadowType
    {
        Button,
        CarouselCard,
        Cell,
        Edition,
        Onfocus,
        Overlay,
        OverlayWithBottomOffset
    }
}
