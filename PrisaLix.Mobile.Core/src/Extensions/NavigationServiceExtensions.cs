using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Navigation;
using Url = System.Web.HttpUtility;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Navigation service extensions.
    /// </summary>
    public static class NavigationServiceExtensions
    {
        /// <summary>
        /// Shows the western union notice.
        /// </summary>
        /// <returns>The western union notice.</returns>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="showDebitFee">If set to <c>true</c> show debit fee.</param>
        /// <param name="isForManageDebitCards">If set to <c>true</c> is for manage debit cards.</param>
        public static async Task<bool> ShowWesternUnionNotice(this IMvxNavigationService navigationService, bool showDebitFee, bool isForManageDebitCards)
        {
            // Awaits until the notice view model closes and hands back its result parameter.
            var result = await navigationService.Navigate<WesternUnionNoticeViewModel, WesterUnionNoticeParameter, WesterUnionNoticeResultParameter>(
                    new WesterUnionNoticeParameter(showDebitFee, isForManageDebitCards));

            // If the notice closes without a result, such as a back or dismiss, the result is null
            // and counts as not accepted, so callers only proceed on an explicit OK.
            return result?.OkClicked ?? false;
        }
    }
}
