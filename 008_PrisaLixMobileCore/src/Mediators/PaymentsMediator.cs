using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Models.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for payments; its connection and profile services are readonly, so they are set
    /// once at construction.
    /// </summary>
    public sealed class PaymentsMediator : BaseMediator, IPaymentsMediator
    {
        private readonly IConnectionService ConnectionService;
        private readonly IProfileService ProfileService;

        public PaymentsMediator(IMvxLogProvider logProvider, IConnectionService connectionService, IProfileService profileService)
            : base(logProvider)
        {
            ConnectionService = connectionService;
            ProfileService = profileService;
        }

        public Task<List<Wallet>> GetWalletAsync(string accountNumber, ProductType productType)
            => ProfileService.GetWalletsAsync(accountNumber, productType, CancellationToken.None);

        public Task AddWalletAsync(CreateWallet wallet)
            => ProfileService.CreateWalletAsync(wallet, CancellationToken.None);

        public Task EditWalletAsync(EditWallet wallet)
            => ProfileService.EditWalletAsync(wallet, CancellationToken.None);

        public Task<bool> DeleteWalletAsync(string accountId, string walletId, ProductType productType)
            => ProfileService.DeleteWalletAsync(accountId, walletId, productType, CancellationToken.None);

        public Task<RecurringPayment> GetAutoPayAsync(string accountNumber, ProductType productType)
            => ProfileService.GetRecurringPaymentDetailsAsync(accountNumber, productType, CancellationToken.None);

        public Task AddRecurringPaymentAsync(RecurringPaymentRequest recurringPayment)
            => ProfileService.CreateRecurringPaymentAsync(recurringPayment, null, CancellationToken.None);

        public Task UpdateRecurringPaymentAsync(RecurringPaymentRequest recurringPayment, string initialDebitAccount)
            => ProfileService.CreateRecurringPaymentAsync(recurringPayment, initialDebitAccount, CancellationToken.None);

        public Task DeleteRecurringPaymentAsync(string recurringPaymentId, string productType, string accountNumber)
            => ProfileService.UpdateRecurringPaymentAsync(productType, recurringPaymentId, accountNumber, CancellationToken.None);

        public Task<string> SubmitPaymentAsync(PaymentRequest payment)
            => ProfileService.CreatePaymentAsync(payment, CancellationToken.None);

        public async Task<NextGenDebitDetails> GetNextGenDebitInfo(Account account, string email, DebitPageType pageType)
        {
            var request = new NextGenDebitRequest
            {
                CreditAccount = account.AccountNumber.ToString(),
                EmailAddress = email,
                PastDueAmount = account.PastDueAmount.ToString(),
                TotalAmountDue = account.NextDueAmount.ToString(),
                PaymentNavigation = pageType.ToString()
            };
            var response = await ProfileService.CreateNextGenAsync(request, CancellationToken.None);
            return new NextGenDebitDetails(request, response);
        }
    }
}
