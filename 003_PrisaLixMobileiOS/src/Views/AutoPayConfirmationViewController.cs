/*
 * Sets up the navigation bar of the autopay confirmation screen. After the base bindings run, two
 * bar buttons are placed on the navigation item and bound to the view model: the right one runs
 * the dashboard command and shows the return text, and the left one shows the next payment date.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AutoPayConfirmationViewController : BaseConfirmationViewController<Core.ViewModels.AutoPayConfirmationViewModel>
	{
		/// <summary>
		/// The navigation bar's buttons.
		/// </summary>
		private readonly UIBarButtonItem RightButton = new UIBarButtonItem();
		private readonly UIBarButtonItem LeftButton = new UIBarButtonItem();

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			base.CreateBindings();
			NavigationItem.RightBarButtonItem = RightButton;
			NavigationItem.LeftBarButtonItem = LeftButton;
			
			var set = this.CreateBindingSet<AutoPayConfirmationViewController, Core.ViewModels.AutoPayConfirmationViewModel>();
			set.Bind(RightButton).For(v => v.Title)
			   .To(vm => vm.PaymentReturnText);
			set.Bind(RightButton).To(vm => vm.GoToDashboardCommand);
			// In this file the left button gets a title and no command, so tapping it runs nothing
			// from here.
			set.Bind(LeftButton).For(v => v.Title)
			   .To(vm => vm.NextPayment).WithConversion("StandardDateTimeOffset");
			
			set.Apply();
		}
	}
}
