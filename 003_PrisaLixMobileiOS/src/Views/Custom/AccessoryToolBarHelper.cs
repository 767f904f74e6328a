using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public static class AccessoryToolBarHelper
    {
        /// <summary>
        /// The bar over the keyboard with a Done button that ends editing.
        /// </summary>
        public static UIToolbar CreateNavigationAccessoryToolbar()
        {
            var toolbar = new UIToolbar();
            toolbar.Items = new[]
            {
                new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace),
                new UIBarButtonItem(UIBarButtonSystemItem.Done, (sender, e) => UIApplication.SharedApplication.KeyWindow?.EndEditing(true))
            };
            return toolbar;
        }
    }
}
