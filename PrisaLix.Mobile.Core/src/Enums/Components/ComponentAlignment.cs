/*
 * Alignment choices for a component, numbered 0 to 3 in declared order.
 */
namespace PrisaLix.Mobile.Core.Enums.Components
{
    public enum ComponentAlignment
    {
        Left,
        Center,
        top,
        center
    }
}
