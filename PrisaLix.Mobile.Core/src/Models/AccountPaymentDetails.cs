/*
 * Holds the account and payment values a payment screen shows, built from an Account plus whatever
 * the current flow supplies. Each constructor copies a shared set of account fields (due date,
 * last payment date, account number, autopay enrollment, bankrupt and charge-off flags), adds its
 * own flow's values, and ends by recording a details source. That private source feeds the private
 * ShowOn predicates, and the public Show flags combine those predicates to decide which rows a
 * view displays. ShowOnReviewPayWithPoints and ShowOnPayWithPointsConfirmation resolve the
 * review-points action handler from the IoC container on every read, so it must be registered
 * before they are bound.
 */
using System;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed partial class AccountPaymentDetails : BaseNotifyPropertyChanged
    {
        private long _accountNumber;

        private string _confirmationEmail;
        private string _confirmationNumber;

        private string _id;
        private bool _isAutoPayEnrolled;
        private DateTimeOffset? _lastPaymentDate;

        /// <summary>
        /// Backs EnteredPaymentAmount; some constructors first seed it with the balance due and
        /// then overwrite it through that property.
        /// </summary>
        private decimal? _paymentAmount;

        private IPaymentBreakdown _paymentBreakdown;
        private DateTimeOffset? _paymentDate;
        private DateTimeOffset? _paymentDueDate;

        private string _paymentFrequency;

        private Wallet _paymentMethod;

        private decimal? _redeemUpToAmount;
        /// <summary>
        /// Set once by every constructor through DetailsSource and read only by the ShowOn
        /// predicates below.
        /// </summary>
        private AccountPaymentDetailsSource? _detailsSource;
        private bool _isBankrupt;
        private bool _isChargeOff;

        /// <summary>
        /// Account-status view: no breakdown is built, so AmountDue reads 0 and
        /// UpdateAmountAndPriority cannot be used on this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account)
        {
            // account and its PaymentData are dereferenced without checks, so both must be
            // non-null in every constructor that reads them.
            _id = account.PaymentData.ScheduledPaymentId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            // With this source every Show flag is false, ShowId included.
            DetailsSource = AccountPaymentDetailsSource.AccountPaymentStatusSource;
        }

        /// <summary>
        /// Payment-solution detail: builds the breakdown from the account data and stores the
        /// redeem-up-to limit plus the user's amount, date and method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, DateTimeOffset? selectedPaymentDate,
            Wallet selectedPaymentMethod, decimal? enteredPaymentAmount)
        {
            _id = account.PaymentData.ScheduledPaymentId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            PaymentBreakdown = account.PaymentData.ToPaymentBreakdown();
            RedeemUpToAmount = account.PaymentData.RedeemUpTo;
            EnteredPaymentAmount = enteredPaymentAmount;
            SelectedPaymentDate = selectedPaymentDate;
            SelectedPaymentMethod = selectedPaymentMethod;

            // Makes ShowOnMakePayment true, so the due and last payment dates are shown.
            DetailsSource = AccountPaymentDetailsSource.PaymentSolutionDetailSource;
        }

        /// <summary>
        /// Same source as the previous constructor, but the breakdown is supplied by the caller;
        /// the entered amount and redeem-up-to limit stay null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, DateTimeOffset? selectedPaymentDate,
            Wallet selectedPaymentMethod, IPaymentBreakdown paymentBreakdown)
        {
            _id = account.PaymentData.ScheduledPaymentId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            PaymentBreakdown = paymentBreakdown;
            SelectedPaymentDate = selectedPaymentDate;
            SelectedPaymentMethod = selectedPaymentMethod;

            DetailsSource = AccountPaymentDetailsSource.PaymentSolutionDetailSource;
        }

        /// <summary>
        /// Payment-solution entry: only the account fields, a breakdown and the entered amount; Id
        /// is never assigned and stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, decimal? enteredPaymentAmount)
        {
            _accountNumber = account.AccountNumber;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            PaymentBreakdown = account.PaymentData.ToPaymentBreakdown();

            EnteredPaymentAmount = enteredPaymentAmount;
            DetailsSource = AccountPaymentDetailsSource.PaymentSolutionSource;
        }

        /// <summary>
        /// Review of a one-time payment that also carries the confirmation number and email.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, DateTimeOffset? selectedPaymentDate, Wallet selectedPaymentMethod,
            decimal? enteredPaymentAmount, string confirmationNumber, string confirmationEmail)
        {
            _id = account.PaymentData.ScheduledPaymentId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            _redeemUpToAmount = account.PaymentData.RedeemUpTo;
            // The balance due is stored here and then replaced when EnteredPaymentAmount is
            // assigned below, because both write _paymentAmount; the entered value, even null, is
            // what remains.
            _paymentAmount = account.PaymentData.BalanceDue;

            _confirmationNumber = confirmationNumber;
            _confirmationEmail = confirmationEmail;

            SelectedPaymentDate = selectedPaymentDate;
            SelectedPaymentMethod = selectedPaymentMethod;
            EnteredPaymentAmount = enteredPaymentAmount;
            PaymentBreakdown = account.PaymentData.ToPaymentBreakdown();
            // PaymentOptionsSource makes both ShowOnMakePayment and ShowOnReviewPayment true, so
            // the due and last payment dates, redeem-up-to, amount to redeem, amount to pay,
            // payment method and payment date are shown.
            DetailsSource = AccountPaymentDetailsSource.PaymentOptionsSource;
        }

        /// <summary>
        /// Autopay setup: the caller supplies the frequency, account number, amount, method, first
        /// payment date and email, and the account is used only for the flags and dates. Id and the
        /// breakdown stay null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(string paymentFrequency, long accountNumber, decimal? amountToPay,
            Wallet paymentMethod, DateTimeOffset? nextPayment, string confirmationEmail, Account account)
        {
            _paymentFrequency = paymentFrequency;
            _accountNumber = accountNumber;
            _paymentAmount = amountToPay;
            SelectedPaymentMethod = paymentMethod;
            // The next payment date is stored as the selected payment date.
            _paymentDate = nextPayment;
            _confirmationEmail = confirmationEmail;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;

            // This source makes ShowOnAutoPay and ShowOnReviewPayment true: amount to pay,
            // frequency, email, method, date, redeem-up-to and amount to redeem are shown.
            DetailsSource = AccountPaymentDetailsSource.AutoPayOptionsSource;
        }

        /// <summary>
        /// Weekly-plan confirmation: Id holds the plan id instead of the scheduled payment id, and
        /// ShowId is false for this source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, DateTimeOffset? selectedPaymentDate, string selectedPaymentFrequency, string planId)
        {
            _id = planId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            _paymentFrequency = selectedPaymentFrequency;
            SelectedPaymentDate = selectedPaymentDate;
            // Counts as a recurring confirmation, so the payment method, frequency, due frequency
            // and confirmation email rows are shown.
            DetailsSource = AccountPaymentDetailsSource.WeeklyPaymentConfirmationSource;
        }
        
        /// <summary>
        /// Pay-with-points: the redeem limit comes from the rewards response converted to total
        /// points, and the amount comes from its currency string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, ZalvaVexResponse rewards)
        {
            _id = account.PaymentData.ScheduledPaymentId;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _accountNumber = account.AccountNumber;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            // rewards and its RewardsPaymentDetail are dereferenced, so both must be non-null.
            var rewardsPaymentDetail = rewards.RewardsPaymentDetail;
            _redeemUpToAmount = rewardsPaymentDetail.MaxRedemption.ToTotalPoints();

            PaymentBreakdown = account.PaymentData.ToPaymentBreakdown();
            EnteredPaymentAmount = rewardsPaymentDetail.AmountBeingPaid.CurrencyStringToDecimal();
            // Order matters: the breakdown must already exist and EnteredPaymentAmount must
            // already be set, because this line reads _paymentAmount to fill AmountBeingPaid.
            _paymentBreakdown.AmountBeingPaid = _paymentAmount;
            
            // Clearing the method makes SelectedPaymentMethodName return an empty string.
            SelectedPaymentMethod = null;
            SelectedPaymentDate = null;
            DetailsSource = AccountPaymentDetailsSource.PayWithPointsSource;
        }
        
        /// <summary>
        /// Extension offer: Id holds the offer id and the amount flows into the breakdown as in the
        /// points constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountPaymentDetails(Account account, decimal? enteredPaymentAmount, string offerId)
        {
            _redeemUpToAmount = account.PaymentData.RedeemUpTo;
            _paymentAmount = account.PaymentData.BalanceDue;
            _accountNumber = account.AccountNumber;
            _paymentDueDate = account.PaymentData.PaymentDueDate;
            _lastPaymentDate = account.PaymentData.LastPaymentDate;
            _isAutoPayEnrolled = account.ACHEnrolled;
            IsBankrupt = account.IsBankrupt;
            IsChargeOff = account.IsChargeOff;

            _id = offerId;
            PaymentBreakdown = account.PaymentData.ToPaymentBreakdown();
            // Replaces the balance due stored above, because both use _paymentAmount; the next
            // line then copies the result into the breakdown.
            EnteredPaymentAmount = enteredPaymentAmount;
            _paymentBreakdown.AmountBeingPaid = _paymentAmount;
            SelectedPaymentMethod = null;
            SelectedPaymentDate = null;
            // This source shows the pay-with-points rows only while the account is neither
            // bankrupt nor charged off; see ShowOnPayWithPoints.
            DetailsSource = AccountPaymentDetailsSource.ExtensionOfferSource;
        }

        public string Id
        {
            get => _id;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _id = value;
        }

        public decimal? RedeemUpToAmount
        {
            get => _redeemUpToAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _redeemUpToAmount = value;
        }

        /// <summary>
        /// Shares _paymentAmount with the balance-due seeding in two constructors; the last write
        /// wins.
        /// </summary>
        public decimal? EnteredPaymentAmount
        {
            get => _paymentAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentAmount = value;
        }

        public IPaymentBreakdown PaymentBreakdown
        {
            get => _paymentBreakdown;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentBreakdown = value;
        }

        public Wallet SelectedPaymentMethod
        {
            get => _paymentMethod;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentMethod = value;
        }

        /// <summary>
        /// Empty string when no method is selected; otherwise the wallet item's text from
        /// ToAccountString(false).
        /// </summary>
        public string SelectedPaymentMethodName =>
            _paymentMethod is null ? string.Empty : _paymentMethod.WalletItem.ToAccountString(false);

        public DateTimeOffset? SelectedPaymentDate
        {
            get => _paymentDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentDate = value;
        }

        public DateTimeOffset? PaymentDueDate
        {
            get => _paymentDueDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentDueDate = value;
        }

        public DateTimeOffset? LastPaymentDate
        {
            get => _lastPaymentDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _lastPaymentDate = value;
        }

        public long AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        public string ConfirmationNumber
        {
            get => _confirmationNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _confirmationNumber = value;
        }

        public string ConfirmationEmail
        {
            get => _confirmationEmail;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _confirmationEmail = value;
        }

        /// <summary>
        /// The regular amount due, from the breakdown; 0 without one.
        /// </summary>
        public decimal AmountDue => _paymentBreakdown?.AmountDue?.Amount ?? 0;

        /// <summary>
        /// The amount that must be paid first (past due), on top of the amount due.
        /// </summary>
        public decimal PriorityAmount { get; set; }

        /// <summary>
        /// No constructor here sets this or TransactionDate; callers assign them after
        /// construction.
        /// </summary>
        public bool HasPendingConfirmation { get; set; }

        public DateTimeOffset? TransactionDate { get; set; }

        /// <summary>
        /// Records the amount and date the customer chose, and the amount being paid.
        /// </summary>
        public void UpdateAmountAndPriority(decimal amount, DateTimeOffset paymentDate, decimal amountBeingPaid)
        {
            EnteredPaymentAmount = amount;
            SelectedPaymentDate = paymentDate;
            // Needs a breakdown; the account-status, autopay-options and weekly-confirmation
            // constructors leave it null.
            _paymentBreakdown.AmountBeingPaid = amountBeingPaid;
        }

        public string PaymentFrequency
        {
            get => _paymentFrequency;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentFrequency = value;
        }

        public bool IsAutoPayEnrolled
        {
            get => _isAutoPayEnrolled;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isAutoPayEnrolled = value;
        }

        /// <summary>
        /// Write-only; the predicates read _detailsSource directly.
        /// </summary>
        private AccountPaymentDetailsSource? DetailsSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _detailsSource = value;
        }

        private bool IsBankrupt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isBankrupt = value;
        }

        private bool IsChargeOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isChargeOff = value;
        }

        /// <summary>
        /// Used only by ShowOnPayWithPoints to hide the extension-offer case for bankrupt or
        /// charged-off accounts.
        /// </summary>
        private bool IsBankruptOrChargeOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isBankrupt || _isChargeOff;
            }
        }

        /// <summary>
        /// True for the three one-time payment sources; PaymentOptionsSource also counts as review.
        /// </summary>
        private bool ShowOnMakePayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _detailsSource == AccountPaymentDetailsSource.PaymentSolutionSource
                       || _detailsSource == AccountPaymentDetailsSource.PaymentSolutionDetailSource
                       || _detailsSource == AccountPaymentDetailsSource.PaymentOptionsSource;
            }
        }

        private bool ShowOnAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _detailsSource == AccountPaymentDetailsSource.AutoPayOptionsSource; }
        }

        /// <summary>
        /// True when reviewing either a one-time payment (PaymentOptionsSource) or an autopay setup
        /// (AutoPayOptionsSource).
        /// </summary>
        private bool ShowOnReviewPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _detailsSource == AccountPaymentDetailsSource.PaymentOptionsSource
                       || _detailsSource == AccountPaymentDetailsSource.AutoPayOptionsSource;
            }
        }
        
        private bool ShowOnPaymentConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _detailsSource == AccountPaymentDetailsSource.PaymentConfirmationSource; }
        }

        /// <summary>
        /// Covers both the autopay and the weekly-plan confirmations.
        /// </summary>
        private bool ShowOnRecurringConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _detailsSource == AccountPaymentDetailsSource.AutoPayConfirmationSource || _detailsSource == AccountPaymentDetailsSource.WeeklyPaymentConfirmationSource; }
        }

        /// <summary>
        /// Example: an extension offer on a charged-off account gives false, while a points payment
        /// on the same account gives true.
        /// </summary>
        private bool ShowOnPayWithPoints =>
            _detailsSource == AccountPaymentDetailsSource.PayWithPointsSource || (_detailsSource == AccountPaymentDetailsSource.ExtensionOfferSource && !IsBankruptOrChargeOff);

        /// <summary>
        /// Also requires the resolved handler to report that a points payment is under review.
        /// </summary>
        public bool ShowOnReviewPayWithPoints =>
            ShowOnPayWithPoints && Mvx.IoCProvider.Resolve<IReviewPointsPaymentActionHandler>().IsReviewingPayment;

        /// <summary>
        /// Also requires the resolved handler to report that the points payment is confirmed.
        /// </summary>
        public bool ShowOnPayWithPointsConfirmation =>
            ShowOnPayWithPoints && Mvx.IoCProvider.Resolve<IReviewPointsPaymentActionHandler>().IsPaymentConfirmed;
        
        /// <summary>
        /// Hidden for account status and for the weekly confirmation, where Id holds a plan id.
        /// </summary>
        public bool ShowId => _detailsSource != AccountPaymentDetailsSource.AccountPaymentStatusSource
                              && _detailsSource != AccountPaymentDetailsSource.WeeklyPaymentConfirmationSource;

        public bool ShowPaymentDueDate => ShowOnMakePayment || ShowOnPayWithPoints;
        public bool ShowLastPaymentDate => ShowOnMakePayment || ShowOnPayWithPoints;

        public bool ShowAvailablePoints => ShowOnPayWithPoints;

        /// <summary>
        /// Same condition as ShowAmountToRedeem, with the terms in a different order.
        /// </summary>
        public bool ShowRedeemUpToAmount => ShowOnReviewPayment || ShowOnReviewPayWithPoints || ShowOnPaymentConfirmation || ShowOnPayWithPointsConfirmation;
        public bool ShowAmountToRedeem => ShowOnReviewPayment || ShowOnPaymentConfirmation || ShowOnReviewPayWithPoints || ShowOnPayWithPointsConfirmation;
        /// <summary>
        /// Unlike the redeem rows, this excludes both confirmation screens.
        /// </summary>
        public bool ShowAmountToPay => ShowOnReviewPayment || ShowOnAutoPay || ShowOnReviewPayWithPoints;
        /// <summary>
        /// Same condition as ShowAmountRedeemed and ShowConfirmationNumber.
        /// </summary>
        public bool ShowPointsRedeemed => ShowOnPaymentConfirmation || ShowOnPayWithPointsConfirmation;
        public bool ShowAmountRedeemed => ShowOnPaymentConfirmation || ShowOnPayWithPointsConfirmation;
        /// <summary>
        /// The points screens never show a method, since the points constructors clear it.
        /// </summary>
        public bool ShowPaymentMethod => ShowOnReviewPayment || ShowOnRecurringConfirmation;
        public bool ShowPaymentDate =>
            ShowOnReviewPayment 
            || ShowOnPaymentConfirmation
            || ShowOnReviewPayWithPoints
            || ShowOnPayWithPointsConfirmation;

        /// <summary>
        /// Frequency and email appear only for the autopay and recurring flows.
        /// </summary>
        public bool ShowPaymentFrequency => ShowOnAutoPay || ShowOnRecurringConfirmation;
        public bool ShowPaymentDueFrequency => ShowOnRecurringConfirmation;
        public bool ShowConfirmationEmail => ShowOnAutoPay || ShowOnRecurringConfirmation;
        public bool ShowConfirmationNumber => ShowOnPaymentConfirmation || ShowOnPayWithPointsConfirmation;
    }
}
