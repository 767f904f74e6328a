/*
 * Modal that lets the user add an "other" phone number to their subscriptions. Prepare seeds the
 * number, and the view edits it through Cell. OnConfirm fetches the current subscriptions, builds
 * a request with them and the number stripped of formatting, and sends it; only a successful
 * update goes on to the base confirm step.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class UpdateOtherPhoneViewModel : CancelConfirmViewModel<string>
    {
        private readonly IAccountMediator _accountMediator;

        public UpdateOtherPhoneViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
        }

        private string _otherPhoneNumber;

        /// <summary>
        /// The other phone number shown in the modal's text field.
        /// </summary>
        public string Cell
        {
            get => _otherPhoneNumber;
            // The setter raises no change notification; the value is read only when the request is
            // built.
            set => _otherPhoneNumber = value;
        }

        /// <summary>
        /// The app's texts by key, for the modal's field label.
        /// </summary>
        public Services.CultureResourceProvider LocalizedStrings => Services.CultureResourceProvider.OtherProvider;

        public sealed override string CancelButtonText => Strings.Update_Other_Phone_Do_Not_Add_Button_Label;

        protected sealed override string TitleLocalizationResource => nameof(Strings.Update_Other_Phone_Title_Label);

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackEvent(nameof(UpdateOtherPhoneViewModel));
        }

        public sealed override void Prepare(string parameter)
        {
            // The caller's current number, which may be formatted; the request strips the
            // formatting.
            _otherPhoneNumber = parameter;
        }

        /// <summary>
        /// The number is saved only when the customer confirms it; errors are reported through
        /// LogErrorException and leave the screen open.
        /// </summary>
        protected sealed override async Task OnConfirm()
        {
            SubscriptionsRequest subscriptionRequest = await GetUserSubscriptionRequestWithPhoneNumber();
            try
            {
                await _accountMediator.UpdateSubscriptionsAsync(subscriptionRequest);
            }
            catch (System.Exception ex)
            {
                LogErrorException(ex);

                return;
            }

            // Refreshes the subscriptions without awaiting the result, so the base confirm step
            // runs at once.
            _ = _accountMediator.GetSubscriptionsAsync();
            await base.OnConfirm();
        }

        private async Task<SubscriptionsRequest> GetUserSubscriptionRequestWithPhoneNumber()
        {
            List<Subscription> subscriptions = await _accountMediator.GetSubscriptionsAsync();
            // The fetched subscriptions go back unchanged, alongside the phone fields set below.
            SubscriptionsRequest subscriptionRequest = new SubscriptionsRequest { Subscriptions = subscriptions };
            string phoneNumberClean = _otherPhoneNumber.StripPhoneNumberFormatting();
            subscriptionRequest.OtherPhone = phoneNumberClean;
            subscriptionRequest.IsEmailandSmsOnOtherNumber = true;

            return subscriptionRequest;
        }
    }
}
