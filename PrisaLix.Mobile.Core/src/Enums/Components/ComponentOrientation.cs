/*
 * Orientation choices for a component, numbered 0 to 5 in declared order.
 */
namespace PrisaLix.Mobile.Core.Enums.Components
{
    public enum ComponentOrientation
    {
        ImageFirst,
        ContentFirst,
        up,
        down,
        left,
        right
    }
}
