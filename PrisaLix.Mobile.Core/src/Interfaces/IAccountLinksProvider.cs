using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Cards;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Provides a list of <see cref="AccountLinkViewModel"/> for UI rendering.
    /// </summary>
    public interface IAccountLinksProvider
    {
        /// <summary>
        /// Gets the list of <see cref="AccountLinkViewModel"/> for the given account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns>The list of account links.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<AccountLinkViewModel> LinksForAccount(Account account);

        /// <summary>
        /// Orders a list of account links into a viewable list for action sheet card.
        /// </summary>
        /// <param name="links">The list of account links.</param>
        /// <returns>The ordered list of account links.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<AccountLinkViewModel> OrderAccountLinks(List<AccountLinkViewModel> links);
    }
}
