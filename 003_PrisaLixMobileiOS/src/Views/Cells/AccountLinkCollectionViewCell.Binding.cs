/*
 * Builds the cell's single centred title label and binds it to the card link's title.
 */
using PrisaLix.Mobile.Core.ViewModels.Cards;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class AccountLinkCollectionViewCell
    {
        private readonly UILabel _title = new UILabel { Lines = 2, TextAlignment = UITextAlignment.Center };

        /// <summary>
        /// A link of a dashboard card: its title.
        /// </summary>
        public AccountLinkCollectionViewCell()
        {
            ContentView.AddSubview(_title);
            // DelayBind waits until the cell is given its data context before applying the binding
            // set.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<AccountLinkCollectionViewCell, AccountLinkViewModel>();
                set.Bind(_title).To(vm => vm.Title);
                set.Apply();
            });
        }
    }
}
