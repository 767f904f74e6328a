/*
 * Builds the link entries shown for an account and sorts them. LinksForAccount always starts from
 * the same five link kinds and adds the dealership kind only when the account has a dealer. It
 * then gives each kind a title from the culture resources and an accessibility id, both built from
 * the kind's name. OrderAccountLinks sorts any such list by the underlying values of the link kind
 * enum.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.ViewModels.Cards;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AccountLinksProvider : IAccountLinksProvider
    {
        #region Fields

        private readonly ICultureResourceProvider _cultureResourceProvider;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountLinksProvider(ICultureResourceProvider cultureResourceProvider)
        {
            _cultureResourceProvider = cultureResourceProvider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// One link per kind of page an account has; the dealership link only when the account
        /// names a dealer. Titles come from the resources (AccountLink_&lt;type&gt;).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<AccountLinkViewModel> LinksForAccount(Account account)
        {
            // The five kinds are listed in this order, and a null account still gets all five.
            var types = new List<AccountLinkType>
            {
                AccountLinkType.Statements,
                AccountLinkType.PaymentHistory,
                AccountLinkType.PayoffAmount,
                AccountLinkType.AccountInformation,
                AccountLinkType.VehicleAccountInformation
            };
            // The null-conditional makes a null account behave like an account with no dealer.
            if (account?.Dealer != null)
            {
                types.Add(AccountLinkType.MyDealership);
            }

            // The enum name fills both strings, so Statements reads resource key
            // "AccountLink_Statements" and gets accessibility id "accountLinkStatements"; renaming
            // a kind changes both.
            return types.Select(type => new AccountLinkViewModel(type)
            {
                Title = _cultureResourceProvider.GetTextFromResource($"AccountLink_{type}"),
                AccessibilityId = $"accountLink{type}"
            }).ToList();
        }

        /// <summary>
        /// Orders the links as the AccountLinkType members are declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<AccountLinkViewModel> OrderAccountLinks(List<AccountLinkViewModel> links) =>
            links.OrderBy(link => link.LinkType).ToList();

        #endregion
    }
}
