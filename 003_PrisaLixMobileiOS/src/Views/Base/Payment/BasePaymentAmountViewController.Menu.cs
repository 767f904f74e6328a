using PrisaLix.Mobile.Core.Constants;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    public abstract partial class BasePaymentAmountViewController<TPaymentAmountViewModel>
    {
        /// <summary>
        /// A tap on the view opens its menu: the screen's own menu when given, else a sheet titled
        /// by the localized text with a Cancel action.
        /// </summary>
        protected void SetOverflowMenu(object targetView, UIViewController customOverflowMenu = null, string overflowMenuTitleLocalizationId = null)
        {
            var view = (UIView)targetView;
            view.UserInteractionEnabled = true;
            view.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                var menu = customOverflowMenu;
                if (menu == null)
                {
                    var sheet = UIAlertController.Create(ViewModel.GetTextFromResource(overflowMenuTitleLocalizationId), null, UIAlertControllerStyle.ActionSheet);
                    sheet.AddAction(UIAlertAction.Create(TextConstants.ButtonText_Cancel, UIAlertActionStyle.Cancel, null));
                    menu = sheet;
                }
                PresentViewController(menu, true, null);
            }));
        }
    }
}
