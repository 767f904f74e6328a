using System;
using MvvmCross.Base;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.iOS.Extensions
{
    public static class InteractionExtensions
    {
        /// <summary>
        /// Subscribes the handler to the interaction's requests and hands the interaction back, so
        /// a view can keep it.
        /// </summary>
        public static IMvxInteraction<T> WithSubscription<T>(this IMvxInteraction<T> interaction, EventHandler<MvxValueEventArgs<T>> handler)
        {
            if (interaction != null)
            {
                interaction.Requested += handler;
            }
            return interaction;
        }
    }
}
