using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// View contract for one card in a carousel. All three properties are settable, so a card can
    /// be reused and refilled with new text and image content while swiping.
    /// </summary>
    public interface ICarouselCardView
    {
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the image path
        /// </summary>
        string ImagePath { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    }
}
