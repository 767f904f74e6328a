using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The right button finishes the flow and the left button is bound to the download-date title.
    /// Base bindings run first.
    /// </summary>
    public sealed class AutoPayConfirmationViewController : BaseConfirmationViewController<Core.ViewModels.AutoPayConfirmationViewModel>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			base.CreateBindings();
			
			var set = this.CreateBindingSet<AutoPayConfirmationViewController, Core.ViewModels.AutoPayConfirmationViewModel>();
			set.Bind(RightButton).For(v => v.Title)
			   .To(vm => vm.DoneButtonTitle);
			set.Bind(LeftButton).For(v => v.Title)
			   .To(vm => vm.DownloadDateButtonTitle);
			
			set.Apply();
		}
	}
}
