/*
 * Fill modes for a component, numbered 0 to 3 in declared order.
 */
namespace PrisaLix.Mobile.Core.Enums.Components
{
    public enum ComponentFill
    {
        Full,
        Constrained,
        content,
        full
    }
}
