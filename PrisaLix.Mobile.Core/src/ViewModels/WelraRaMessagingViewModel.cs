/*
 * Backs the live chat screen, whose messaging work goes through the static WelraRaService. The
 * title shows the agent's nickname when one is set. It is re-raised when the view appears and
 * whenever LPAgentNameChanged fires, and that handler is added in ViewAppearing and removed in
 * ViewDisappearing. The options menu offers clear history, resolve and mark urgent, and each asks
 * for confirmation first. Resolve and urgent raise interactions whose callbacks act only on
 * Confirm or ShouldProcess, while clear history is published as a messenger message.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using Microsoft.AppCenter.Analytics;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Services;


namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class WelraRaMessagingViewModel : BaseViewModel
    {
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmClearHistoryInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmResolvedInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmMarkUrgentInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();

        protected override string TitleLocalizationResource => nameof(LocalizationResources.Live_Chat_PageTitle);

        /// <summary>
        /// A whitespace-only nickname also falls back to the localized page title.
        /// </summary>
        public override string Title =>
            string.IsNullOrWhiteSpace(WelraRaService.AgentNickName)
                ? base.Title
                : WelraRaService.AgentNickName;

        public bool LPSDKIsInitialized => WelraRaService.LPSDKIsInitialized;

        public System.Resources.ResourceManager ResourceProvider => AppSession.AppResources;

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmClearHistoryInteraction => _confirmClearHistoryInteraction;
        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmResolvedInteraction => _confirmResolvedInteraction;
        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmMarkUrgentInteraction => _confirmMarkUrgentInteraction;

        public override void ViewAppearing()
        {
            // Subscribing to a static event keeps this view model referenced, so the removal in
            // ViewDisappearing is needed to stop updates for a hidden page and to avoid double
            // handlers on the next appearance.
            WelraRaService.LPAgentNameChanged += WelraRaService_LPAgentNameChanged;

            // Raised at once because the nickname may have changed while the page was hidden and
            // not subscribed.
            RaisePropertyChanged(() => Title);
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            WelraRaService.LPAgentNameChanged -= WelraRaService_LPAgentNameChanged;
        }

        #region Analytics
        public override void SendAnalytics()
        {
            Track(AnalyticsGroups.Chat, MethodBase.GetCurrentMethod().DeclaringType.Name);

            Analytics.TrackEvent(AnalyticsGroups.Chat,
                                 new System.Collections.Generic.Dictionary<string, string> { { AnalyticsProperties.View, AnalyticsProperties.Chat } });
        }
        #endregion

        public void ShowClearHistoryConfirmation()
        {
            // Unlike resolve and urgent, clearing goes out as a messenger message instead of an
            // interaction.
            Messenger.Publish(new ConfirmClearChatHistory(this));
        }

        public void ShowMarkResolvedConfirmation()
        {
            _confirmResolvedInteraction.Raise(new CancelConfirmAlertQuestion
            {
                Question = LocalizationResources.Resolved_Question_Title,
                Message = LocalizationResources.Chat_Resolve_Question,
                ConfirmOption = new InteractionDialogAnswer { Text = LocalizationResources.Resolve, OptionResult = DialogOptionResult.Confirm },
                CancelOption = new InteractionDialogAnswer { Text = LocalizationResources.Cancel, OptionResult = DialogOptionResult.CANCEL },
                Callback = ConfirmMarkResolved_OnUserResponse
            });
        }

        public void ShowMarkUrgentConfirmation()
        {
            _confirmMarkUrgentInteraction.Raise(new CancelConfirmAlertQuestion
            {
                Question = LocalizationResources.Mark_Urgent_Question_Title,
                Message = string.Format(LocalizationResources.Mark_Urgent_Question, LocalizationResources.Need_Urgent, WelraRaService.LPCurrentRankForConversation),
                ConfirmOption = new InteractionDialogAnswer { Text = LocalizationResources.Mark_Urgent, OptionResult = DialogOptionResult.Confirm },
                CancelOption = new InteractionDialogAnswer { Text = LocalizationResources.Cancel, OptionResult = DialogOptionResult.CANCEL },
                Callback = ConfirmMarkUrgent_OnUserResponse
            });
        }

        /// <summary>
        /// Sets up the chat SDK when needed and opens the conversation.
        /// </summary>
        public Task ConfigureAndShowWelraRaChatAsync(string userAgent, string deviceInformation, IWelraRaMessagingService welraRa) => welraRa.RequestMessagingClient();

        /// <summary>
        /// Offers the conversation's options; each one asks for confirmation before it acts.
        /// </summary>
        public async Task RequestOptionsMenuAsync(CancellationToken cancellationToken)
        {
            var clearHistory = GetTextFromResource("Alert_Button_Clear");
            var resolve = GetTextFromResource(nameof(LocalizationResources.Resolve));
            var markUrgent = GetTextFromResource(nameof(LocalizationResources.Mark_Urgent));
            // The sheet returns the text of the tapped button; the cancel text matches no branch,
            // so cancelling does nothing. Choices are matched by displayed text, so two options
            // with the same localized label would both take the first matching branch.
            var choice = await UserDialogs.Instance.ActionSheetAsync(null, GetTextFromResource(nameof(LocalizationResources.Cancel)), null, cancellationToken, clearHistory, resolve, markUrgent);
            if (choice == clearHistory)
            {
                ShowClearHistoryConfirmation();
            }
            else if (choice == resolve)
            {
                ShowMarkResolvedConfirmation();
            }
            else if (choice == markUrgent)
            {
                ShowMarkUrgentConfirmation();
            }
        }

        /// <summary>
        /// Public, unlike the other two confirmation handlers, so it can be called from outside
        /// this class.
        /// </summary>
        public void ConfirmClearHistory_OnUserResponse(DialogOptionResult result)
        {
            // ShouldProcess counts as approval alongside Confirm; any other result leaves the
            // history untouched.
            if (result == DialogOptionResult.Confirm || result == DialogOptionResult.ShouldProcess)
            {
                WelraRaService.ClearHistory();
            }
        }

        #region Private Methods
        private void ConfirmMarkResolved_OnUserResponse(DialogOptionResult result)
        {
            // The same approval rule applies: Confirm or ShouldProcess resolves, anything else is
            // ignored.
            if (result == DialogOptionResult.Confirm || result == DialogOptionResult.ShouldProcess)
            {
                WelraRaService.MarkResolved();
            }
        }

        private void ConfirmMarkUrgent_OnUserResponse(DialogOptionResult result)
        {
            // The conversation is marked urgent only on Confirm or ShouldProcess.
            if (result == DialogOptionResult.Confirm || result == DialogOptionResult.ShouldProcess)
            {
                WelraRaService.MarkUrgent();
            }
        }

        private void WelraRaService_LPAgentNameChanged(object sender, string e)
        {
            // Title reads the nickname from the service, so raising the change is enough to show
            // the new agent name.
            RaisePropertyChanged(() => Title);
        }
        #endregion
    }
}
