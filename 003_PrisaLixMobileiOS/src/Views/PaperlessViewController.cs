using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Bindings.Base;
using PrisaLix.Mobile.iOS.Layout;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// A cancel or confirm modal whose done button text follows the view model.
    /// </summary>
    public sealed class PaperlessViewController : CancelConfirmModalViewController<PaperlessViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // Binds the done button's title label text to ViewModel.DoneButtonText.
            this.SetBinding(
                () => ViewModel.DoneButtonText,
                () => DoneButton.TitleLabel.Text);
        }
    }
}
