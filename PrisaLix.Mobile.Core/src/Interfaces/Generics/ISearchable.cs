/*
 * Anything implementing this exposes just one member, a read-only Title.
 */
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces.Generics
{
    public interface ISearchable
    {
        string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
