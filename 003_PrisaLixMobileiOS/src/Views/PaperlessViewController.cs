/*
 * Shows the paperless confirm/cancel modal and labels its confirm button with text supplied by the
 * view model.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using MvvmCross.Binding.BindingContext;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class PaperlessViewController : CancelConfirmModalViewController<PaperlessViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateBindings()
        {
            // The base class's bindings are set up first; this override only adds the confirm
            // button's title binding on top of them.
            base.CreateBindings();
            // Binds the confirm button's title to ViewModel.ConfirmButtonText.
            var set = this.CreateBindingSet<PaperlessViewController, PaperlessViewModel>();
            set.Bind(ConfirmButton).For("Title").To(vm => vm.ConfirmButtonText);
            set.Apply();
        }
    }
}
