/*
 * Removes the text-message sign-in factor when the user asks. It then opens a confirmation screen
 * with the phone number that factor used, and closes with true once that confirmation closes with
 * true. Prepare must run before the command, since it sets the number the confirmation shows.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class RemoveSmsMfaViewModel : BaseViewModel<IReadOnlyList<Factor>, bool>
    {
        #region Fields

        private readonly IFactorMediator _factorMediator;

        public RemoveSmsMfaViewModel(IFactorMediator factorMediator)
        {
            _factorMediator = factorMediator;
            RemoveSmsMfaCommand = new MvxAsyncCommand(RemoveSmsMfaAsync);
        }

        /// <summary>
        /// Removes the text-message factor, then confirms the removal; closing the confirmation
        /// closes this answered question too.
        /// </summary>
        private async Task RemoveSmsMfaAsync()
        {
            // The factor is deleted before the confirmation opens, so a false result from the
            // confirmation leaves this screen open with the factor already gone.
            await _factorMediator.DeleteFactorAsync(FactorType.Sms);
            if (await NavigationService.Navigate<ConfirmRemoveSmsViewModel, string, bool>(_futureFactorValue))
                await NavigationService.Close(this, true);
        }

        /// <summary>
        /// The phone number shown on the confirmation; set by Prepare.
        /// </summary>
        private string _futureFactorValue;

        #endregion

        #region Base Abstract
        protected sealed override string TitleLocalizationResource => nameof(Resources.CommonResources.MFAMethodTitle);

        #endregion

        #region Public Properties

        public IMvxAsyncCommand RemoveSmsMfaCommand { get; private set; }

        #endregion

        #region Public Methods

        public sealed override void Prepare(IReadOnlyList<Factor> parameter)
        {
            // Only factors of type Phone are kept; a null list gives null here.
            var apiFactors = parameter?.Where(x => x.FactorType == FactorType.Phone).ToArray();
            // A null list yields an empty string, while a list with no Phone factor yields null
            // through FirstOrDefault; with two Phone factors, the first one's value is taken.
            _futureFactorValue = apiFactors is null ? string.Empty : apiFactors.FirstOrDefault()?.FactorValue;
        }

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_REMOVE_SMS_AUTHENTICATION);
        }
        #endregion

        public string RemoveSmsLabelText => Resources.CommonResources.RemoveSmsLabelText;

        public string RemoveSmsText => Resources.CommonResources.RemoveSmsText;

        public string RemoveTextVerificationButtonTitle => Resources.CommonResources.RemoveTextVerificationButtonTitle;

        public string CancelLabelText => Resources.CommonResources.RemoveSmsMfa_CancelLabelText;

        /// <summary>
        /// Removing the text code weakens the sign-in, so the screen warns.
        /// </summary>
        public RemoveSmsMfaIconType RemoveSmsMfaViewModelIconType => RemoveSmsMfaIconType.Warning;
    }
}
