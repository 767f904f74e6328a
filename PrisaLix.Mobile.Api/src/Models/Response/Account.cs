/*
 * Holds one account as the server's JSON describes it, and derives the values that screens read
 * from it. Newtonsoft.Json builds the object through the public parameterless constructor. It then
 * runs each setter whose JsonProperty key appears in the response; for the few properties without
 * the attribute, it matches on the property's own name. Several keys land in write-only string
 * setters that parse the text into JsonIgnore date or enum properties, so most of those targets
 * keep their defaults when a key is absent or its text does not parse. The computed getters, such
 * as the refund filter, the payment frequency and the remaining-payments ratio, recalculate from
 * the stored fields on every read, so they also reflect assignments made after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Utils;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// The class is sealed and most properties have public setters, so code other than the
    /// deserializer can change a field after the object is built; the derived getters pick up such
    /// changes at their next read.
    /// </summary>
    [SuppressMessage(
        "ReSharper",
        "MemberCanBePrivate.Global")]
    [SuppressMessage(
        "ReSharper",
        "ReplaceWithSingleCallToSingle")]
    [SuppressMessage(
        "ReSharper",
        "ReplaceWithSingleCallToSingleOrDefault")]
    [SuppressMessage(
        "ReSharper",
        "ReplaceWithSingleCallToLast")]
    [SuppressMessage(
        "ReSharper",
        "ReplaceWithSingleCallToLastOrDefault")]
    public sealed class Account
    {
        #region Payments Eligibility Variables

        /// <summary>
        /// Enrolled in payment distribution: its payment details come from the account state.
        /// </summary>
        public bool IsAutomaticallyEnrolledIntoPaymentDistribution { get; set; }

        /// <summary>
        /// Days until the account is called about its past-due amount.
        /// </summary>
        public long AutoCallDays { get; set; }

        /// <summary>
        /// Notification tokens: a payment awaits confirmation, and the date of the last transaction.
        /// </summary>
        public bool PendingConfirmation { get; set; }

        public string FormattedTransactionDate { get; set; }

        /// <summary>
        /// The JSON key differs from the property name. The string in JsonProperty is what must
        /// match the server, so renaming the property is harmless, but editing the key stops the
        /// value from arriving without any error.
        /// </summary>
        [JsonProperty(
            "oneTimePaymentEligibility")]
        public bool IsOneTimePaymentEligible {get; set; }

        [JsonProperty(
            "isAutoSuite")]
        public bool IsAutoSuite { get; set; }

        /// <summary>
        /// Returns IsAutoSuite unchanged. It is private and marked JsonIgnore, so the serializer
        /// neither writes nor reads it, and the isAutoSuite key reaches only the public property.
        /// </summary>
        [JsonIgnore]
        private bool _isAutoSuite
        { 
            get
            {
                bool isAutoSuite;

                isAutoSuite =
                    this.IsAutoSuite;
                
                return isAutoSuite;
            }
        }

        [JsonProperty(
            "isRetail")]
        public bool IsRetail { get; set; }

        /// <summary>
        /// Returns IsRetail unchanged and, like _isAutoSuite, stays out of serialization.
        /// </summary>
        [JsonIgnore]
        private bool _isRetail
        { 
            get
            {
                bool isRetail;

                isRetail =
                    this.IsRetail;

                return isRetail;
            }
        }

        /// <summary>
        /// True exactly when JudgmentDate holds a value. A response without judgmentDate, or with
        /// it set to null, leaves the nullable date empty and this false.
        /// </summary>
        [JsonIgnore]
        public bool HasJudgmentDate
        {
            get
            {
                bool judgmentDateIsNotNull;

                judgmentDateIsNotNull =
                    JudgmentDate != null;

                return judgmentDateIsNotNull;
            }
        }
        
        /// <summary>
        /// Because of the private setter, only the AccountStatusCode setter in this class assigns
        /// it; JsonIgnore stops a key with this name from binding directly. Until a recognised code
        /// arrives, it holds the enum's default.
        /// </summary>
        [JsonIgnore]
        public AccountState AccountState { get; private set; }

        /// <summary>
        /// The system of record's status, read from statusCode (a member name, any case).
        /// </summary>
        [JsonIgnore]
        public SystemOfRecordState SystemOfRecordState => Enum.TryParse<SystemOfRecordState>(StatusCode, true, out var state) ? state : default;

        [JsonIgnore]
        public DashboardAccountViewState AccountViewState { get; }
        #endregion

        #region The debit-card-only section and the Speed background will be displayed

        [JsonProperty(
            "eligibleDebitPaymentsOnly")]
        public bool EligibleDebitPaymentsOnly { get; set; }

        /// <summary>
        /// Only mirrors EligibleDebitPaymentsOnly and is ignored by the serializer, so the value
        /// travels once, under eligibleDebitPaymentsOnly.
        /// </summary>
        [JsonIgnore]
        public bool IsDebitOnly
        {
            get
            {
                bool debitOnly;

                debitOnly =
                    this.EligibleDebitPaymentsOnly;

                return debitOnly;
            }
        }

        #endregion

        #region Payment History

        [JsonIgnore]
        public bool SeesPaymentHistory { get; }

        #endregion

        #region isPlanSO check
        
        /// <summary>
        /// The dealer's service scheduling page, as the server sends it.
        /// </summary>
        [JsonProperty("scheduleServiceUrl")]
        public string ScheduleServiceUrl { get; set; }

        #endregion
        
        [JsonProperty("galrotecTotalAmountDue")]
        public decimal GalrotecTotalAmountDue { get; set; }
        
        /// <summary>
        /// The server's eligibility key is stored under a differently named property, so trace this
        /// value by the key string rather than by the property name.
        /// </summary>
        [JsonProperty("viewNotificationEligibility")]
        public bool SeesNotificationsAndAlerts { get; set; }

        /// <summary>
        /// Nullable: it is null when the key is missing or null, which callers must tell apart from
        /// a real zero rate.
        /// </summary>
        [JsonProperty("apr")]
        public decimal? Apr { get; set; }

        /// <summary>
        /// Comes from a separate key from nextPaymentAmount further down; both are stored as sent,
        /// and nothing here reconciles them.
        /// </summary>
        [JsonProperty("nextDueAmount")]
        public decimal NextDueAmount { get; set; }
        
        [JsonProperty("nextPaymentDate")]
        public DateTimeOffset? NextPaymentDate { get; set; }

        /// <summary>
        /// Nullable like the other server-sent dates, so a missing oldest due date is null rather
        /// than the minimum DateTimeOffset.
        /// </summary>
        [JsonProperty("oldestDueDate")] 
        public DateTimeOffset? OldestDueDate
        {
            get;
            set;
        }

        /// <summary>
        /// Write-only: with no getter, the text itself is not kept and serializing an Account does
        /// not write this key back; only the parsed AccountMaturityDate remains.
        /// </summary>
        [JsonProperty(
            "accountMaturityDate")]
        public string AccountMaturityDateString {
            set
            {
                // DateTime.TryParse uses the device's current culture, so the same text can parse
                // differently, or fail, under another culture. A null or unparseable value leaves
                // AccountMaturityDate as it was.
                if (DateTime.TryParse(value, out var date))
                {
                    // With its default styles, TryParse yields a local or unspecified DateTime
                    // even for text carrying a zone, so the stored offset is the device's local
                    // offset.
                    AccountMaturityDate = new DateTimeOffset(date);
                }
            }
        }

        /// <summary>
        /// Nullable, unlike LeaseMaturityDate and LoanMaturityDate, so GetMaturityDateTimeOrDefault
        /// can detect a missing maturity date and return its fallback text.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset? AccountMaturityDate { 
            get; set;
        }

        /// <summary>
        /// The maturity date as ApiConstants.DATE_FORMAT text, or defaultValue when there is none.
        /// </summary>
        public string GetMaturityDateTimeOrDefault(string defaultValue) =>
            AccountMaturityDate?.ToString(Constants.ApiConstants.DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture) ?? defaultValue;

        /// <summary>
        /// AccountNumber and AccountNumberString come from separate keys. The shortened display
        /// form is cut from the string, so a response carrying only the numeric key leaves
        /// ShortenedAccountNumber null.
        /// </summary>
        [JsonProperty(
            "accountNumber")]
        public long AccountNumber { get; set; }

        [JsonProperty(
            "accountNumberString")]
        public string AccountNumberString { get; set; }

        [JsonProperty(
            "accountSelectText")]
        public string AccountSelectText { get; set; }

        /// <summary>
        /// Write-only, like the date setters: the raw code is discarded after parsing, and only
        /// AccountState keeps the result.
        /// </summary>
        [JsonProperty(
            "accountStatusCode")]
        public string AccountStatusCode
        {
            set
            {
                if (value != null)
                {
                    // The code is matched ignoring case. An unknown code or a null code leaves
                    // AccountState at its default.
                    if (Enum.TryParse(value, true, out AccountState state))
                    {
                        AccountState = state;
                    }
                }
            }
        }

        [JsonProperty(
            "accountType")]
        public AccountType AccountType { get; set; }

        [JsonProperty(
            "appEnroll")]
        public bool AppEnroll { get; set; }
        
        [JsonProperty(
            "applicationId")]
        public int? ApplicationId { get; set; }

        [JsonProperty(
            "bankruptcy")]
        public bool Bankruptcy { get; set; }

        [JsonProperty(
            "baseRent")]
        public decimal BaseRent { get; set; }

        [JsonProperty(
            "blocked")]
        public bool Blocked { get; set; }

        [JsonProperty(
            "chargeOff")]
        public bool ChargeOff { get; set; }

        [JsonProperty(
            "collectionCenter")]
        public string CollectionCenter { get; set; }

        [JsonProperty(
            "contactInfo")]
        public ContactInfo ContactInfo { get; set; }

        /// <summary>
        /// Not nullable: a missing key leaves the minimum DateTimeOffset. By default, an explicit
        /// JSON null here makes Newtonsoft fail to convert the value, unlike with the nullable
        /// dates.
        /// </summary>
        [JsonProperty(
            "contractDate")]
        public DateTimeOffset ContractDate { get; set; }

        [JsonProperty(
            "contractMilesAllowed")]
        public long ContractMilesAllowed { get; set; }

        [JsonProperty(
            "customerAge")]
        public long CustomerAge { get; set; }
        
        [JsonProperty(
            "customerNumber")]
        public string CustomerNumber { get; set; }

        [JsonProperty(
            "currentBalance")]
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// The key is spelled differently from the property, so keep the key string exactly as the
        /// server sends it when editing.
        /// </summary>
        [JsonProperty(
            "currentPrincipleBalance")]
        public decimal CurrentPrincipalBalance { set; get; }
        
        [JsonProperty(
            "daysDelinquent")]
        public long DaysDelinquent { get; set; }

        [JsonProperty(
            "dealer")]
        public Dealer Dealer { get; set; }

        [JsonProperty(
            "deficiencyBalance")]
        public decimal DeficiencyBalance { get; set; }

        [JsonProperty(
            "eBillEnroll")]
        public bool EBillEnroll { get; set; }

        [JsonProperty(
            "eligibleSpeedPaymentFlag")]
        public bool EligibleSpeedPaymentFlag { get; set; }

        [JsonProperty(
            "extendedMiles")]
        public long ExtendedMiles { get; set; }

        [JsonProperty(
            "feeStateCode")]
        public string FeeStateCode { get; set; }

        /// <summary>
        /// Whether payments on the account carry a fee (a bank payment then shows no such notice).
        /// </summary>
        [JsonIgnore]
        public bool PaysFees { get; set; }

        /// <summary>
        /// Offers shown at the bottom of the dashboard card: reinstatement, refinance and payoff.
        /// </summary>
        public bool ShowReinstatement { get; set; }

        public bool ShowRefinance { get; set; }

        public bool ShowPayoff { get; set; }

        /// <summary>
        /// Other profiles that share the account.
        /// </summary>
        public List<ProfileMembership> ProfileMemberships { get; set; }

        [JsonProperty(
            "futureDate")]
        public string FutureDateString
        {
            set
            {
                // Unlike the other date setters, a missing or unparseable value is not ignored.
                // FutureDate falls back to the current time, so it is never
                // left at its default once this key is present.
                if (DateTime.TryParse(value, out var date))
                {
                    FutureDate = new DateTimeOffset(date);
                }
                else
                {
                    // DateTime.UtcNow has Kind Utc, so this fallback carries a zero offset, while
                    // a parsed value carries the device's local offset.
                    FutureDate = new DateTimeOffset(DateTime.UtcNow);
                }
            }
        }

        /// <summary>
        /// Not nullable. If the futureDate key is absent, the setter above does not run, and this
        /// stays at the minimum DateTimeOffset rather than the current time.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset FutureDate
        { 
            set;
            get;
        }

        [JsonProperty(
            "futureDateEligibleFlag")]
        public bool FutureDateEligibleFlag { get; set; }

        [JsonProperty(
            "futurePaymentDate")]
        public DateTimeOffset? FuturePaymentDate { get; set; }

        [JsonProperty(
            "grounded")]
        public bool Grounded { get; set; }

        [JsonProperty(
            "interestBalance")]
        public decimal InterestBalance { get; set; }

        [JsonProperty(
            "judgmentDate")]
        public DateTimeOffset? JudgmentDate { set; get; }

        [JsonProperty(
            "lastPaymentAmount")]
        public decimal LastPaymentAmount { get; set; }

        [JsonProperty(
            "lastPaymentPostDate")]
        public DateTimeOffset? LastPaymentPostDate { get; set; }

        [JsonProperty(
            "lastYearInterestPaid")]
        public decimal LastYearInterestPaid { get; set; }

        [JsonProperty(
            "lateFeeDueAmount")]
        public decimal LateFeeDueAmount { get; set; }

        /// <summary>
        /// Parses like the maturity setter; a null or unparseable value leaves LeaseMaturityDate
        /// unchanged.
        /// </summary>
        [JsonProperty(
            "leaseMaturityDate")]
        public string LeaseMaturityDateString
        {
            set
            {
                if (DateTime.TryParse(value, out var date))
                {
                    LeaseMaturityDate = new DateTimeOffset(date);
                }
            }
        }

        /// <summary>
        /// Not nullable, so an absent or unparseable leaseMaturityDate leaves the minimum
        /// DateTimeOffset rather than null; check for that value before showing it.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset LeaseMaturityDate
        {
            set; get;
        }

        /// <summary>
        /// Read through NullToDefaultConverter instead of the default bool handling, so that
        /// converter decides what a null value becomes.
        /// </summary>
        [JsonProperty(
            "leasePaymentPlanExist")]
        [JsonConverter(typeof(NullToDefaultConverter))]
        public bool HasLeasePaymentPlan { set; get; }

        [JsonProperty(
            "legacyCifKey")]
        public string LegacyCifKey { set; get; }

        [JsonProperty(
            "legalHold")]
        public bool LegalHold { set; get; }

        [JsonProperty(
            "legalName")]
        public string LegalName { set; get; }

        [JsonProperty(
            "loanMaturityDate")]
        public string LoanMaturityDateString
        {
            set
            {
                if (DateTime.TryParse(value, out var date))
                {
                    LoanMaturityDate = new DateTimeOffset(date);
                }
            }
        }

        /// <summary>
        /// As with LeaseMaturityDate, a missing or unparseable loan maturity date shows up as the
        /// minimum DateTimeOffset.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset LoanMaturityDate
        { 
            set; get;
        }

        [JsonProperty(
            "mamEmailAddress")]
        public string MamEmailAddress { set; get; }

        [JsonProperty(
            "maxRecurringPaymentAmount")]
        public long MaxRecurringPaymentAmount { set; get; }

        [JsonProperty(
            "minFuturePaymentAmount")]
        public decimal MinimumFuturePaymentAmount { set; get; }

        [JsonProperty(
            "minimumRecurringPaymentAmount")]
        public decimal MinimumRecurringPaymentAmount { set; get; }

        [JsonProperty(
            "nextPaymentAmount")]
        public decimal NextPaymentAmount { set; get; }

        [JsonProperty(
            "nextPromiseAmount")]
        public decimal NextPromiseAmount { set; get; }

        /// <summary>
        /// Write-only, and it only moves NextPromiseDate forward. The first parsed value is stored.
        /// A later value replaces it when it falls on the same day or later, and is dropped when it
        /// falls earlier. Example: with day D stored, text for day D+2 gives (D − (D+2)).Days = −2,
        /// which is ≤ 0, so D+2 is stored; text for day D−2 gives 2, so D stays.
        /// </summary>
        [JsonProperty(
            "nextPromiseDate")]
        public string NextPromiseDateString
        {
            set
            {
                if (DateTime.TryParse(value, out var date))
                {
                    // Dropping the time of day makes both sides of the comparison midnight values,
                    // so the Days difference counts whole calendar days instead of truncating
                    // partial ones.
                    date = date.Date;
                
                    if (NextPromiseDate != null)
                    {
                        if ((NextPromiseDate.Value - date).Days <= 0)
                        {
                            NextPromiseDate = new DateTimeOffset(date);
                        }
                    }
                    else
                    {
                        NextPromiseDate = new DateTimeOffset(date);
                    }
                }
            }
        }

        /// <summary>
        /// Only the NextPromiseDateString setter writes it, through the private setter. It starts
        /// null, so the first parsed promise date is stored without any comparison.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset? NextPromiseDate
        {
            get;
            private set;
        } = null;

        [JsonProperty(
            "noPayment")]
        public bool NoPayment { set; get; }

        /// <summary>
        /// The oldestDueDateGreater key is stored as IsPaidAhead, and like HasLeasePaymentPlan it
        /// goes through NullToDefaultConverter.
        /// </summary>
        [JsonProperty(
            "oldestDueDateGreater")]
        [JsonConverter(typeof(NullToDefaultConverter))]
        public bool IsPaidAhead { set; get; }

        /// <summary>
        /// Kept as the server's text rather than as a number, so any arithmetic on it must parse
        /// the text first.
        /// </summary>
        [JsonProperty(
            "origContractAmt")]
        public string OriginalContractAmount { set; get; }

        /// <summary>
        /// Also serves as the denominator of RemainingPaymentsPercentage, where a zero term is
        /// handled separately.
        /// </summary>
        [JsonProperty(
            "origTermMnthlyQty")]
        public long OriginalTermMonthlyQuantity { set; get; }

        [JsonProperty(
            "originationState")]
        public string OriginationState { set; get; }

        /// <summary>
        /// Days from today until AutoPay can take a changed amount.
        /// </summary>
        public int? HowManyDaysAfterAutoPayIsAvailable { set; get; }

        /// <summary>
        /// The version of the contract, shown after the account type.
        /// </summary>
        public string AccountVersion { set; get; }

        /// <summary>
        /// How the account is paid; data sharing is offered for bank-funded (ACH) accounts.
        /// </summary>
        public PrimaryFactorType FundingSource { set; get; }

        [JsonProperty(
            "pastDue")]
        public bool PastDue { set; get; }

        [JsonProperty(
            "pastDueAmount")]
        public decimal PastDueAmount { set; get; }

        [JsonProperty(
            "paymentDate")]
        public DateTimeOffset? PaymentDate { set; get; }

        [JsonProperty(
            "paymentsMade")]
        public long PaymentsMade { set; get; }

        /// <summary>
        /// The payoffIndicator key is stored as IsPaidInFull; trace it by the key when matching it
        /// to the response.
        /// </summary>
        [JsonProperty(
            "payoffIndicator")]
        public bool IsPaidInFull { set; get; }

        [JsonProperty(
            "payoffQuote")]
        public PayoffQuote PayoffQuote { set; get; }

        [JsonProperty(
            "ppdMiles")]
        public long PpdMiles { set; get; }

        [JsonProperty(
            "principalBalance")]
        public decimal PrincipalBalance { set; get; }

        [JsonProperty(
            "principalPaymentEligibility")]
        public PrincipalPaymentEligibility PrincipalPaymentEligibility { set; get; }

        [JsonProperty(
            "productType")]
        public ProductType ProductType { get; set; }

        [JsonProperty(
            "recurringEligibilityFlag")]
        public bool RecurringEligibilityFlag { set; get; }

        [JsonProperty(
            "recurringFirstPaymentDate")]
        public string RecurringFirstPaymentDateString
        {
            set
            {
                if (DateTime.TryParse(value, out var date))
                {
                    RecurringFirstPaymentDate = new DateTimeOffset(date);
                }
            }
        }

        /// <summary>
        /// Not nullable: without a parseable recurringFirstPaymentDate, it holds the minimum
        /// DateTimeOffset.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset RecurringFirstPaymentDate { set; get; }

        /// <summary>
        /// PaymentFrequency reads this code after upper-casing it with the invariant culture, so
        /// "m" and "M" both give Monthly. Only a code that is exactly one of the four letters
        /// matches; null, an empty string or a longer code such as "MB" gives Unknown.
        /// </summary>
        [JsonProperty(
            "recurringFrequencyAllowCode")]
        public string RecurringFrequencyAllowCode { set; get; }

        /// <summary>
        /// The payment frequency the allow code names by its first letter (M, S, B, W).
        /// </summary>
        [JsonIgnore]
        public PaymentFrequencyType PaymentFrequency =>
            RecurringFrequencyAllowCode?.ToUpperInvariant() switch
            {
                "M" => PaymentFrequencyType.Monthly,
                "S" => PaymentFrequencyType.SemiMonthly,
                "B" => PaymentFrequencyType.BiWeekly,
                "W" => PaymentFrequencyType.Weekly,
                _ => PaymentFrequencyType.Unknown
            };

        [JsonProperty(
            "refreshTime")]
        public string RefreshTime { set; get; }

        [JsonProperty(
            "remainingPayments")]
        public long RemainingPayments { set; get; }

        /// <summary>
        /// A fraction, not a percent: 12 remaining payments of a 48-month term gives 12 / 48 =
        /// 0.25. Casting to float before dividing keeps integer division from truncating the result
        /// to 0, and a zero term returns 0 instead of Infinity or NaN.
        /// </summary>
        [JsonIgnore]
        public float RemainingPaymentsPercentage 
        { 
            get
            {
                float percentage;
                
                percentage = OriginalTermMonthlyQuantity == 0 ? 
                    0.0f : 
                    (float) RemainingPayments / OriginalTermMonthlyQuantity;
                        
                return percentage;
            }
        }

        [JsonProperty(
            "resolutionCode")]
        public string ResolutionCode { set; get; }

        [JsonProperty(
            "roleCode")]
        public string RoleCode { set; get; }

        /// <summary>
        /// How the account's payments are allocated (NextGen accounts).
        /// </summary>
        [JsonIgnore]
        public AllocationDetails AllocationDetails { get; set; } = new AllocationDetails();

        /// <summary>
        /// Not part of the response: this list, like TransactionHistory below, stays null until
        /// something assigns it, so readers must allow for null.
        /// </summary>
        [JsonIgnore]
        public List<PaymentHistory> PaymentHistory { 
            set;
            get;
        }

        [JsonIgnore]
        public List<TransactionHistory> TransactionHistory { 
            set;
            get;
        }

        /// <summary>
        /// Null when the refunds key is absent or null. An empty array is a different state; see
        /// HasCachedRefunds.
        /// </summary>
        [JsonProperty(
            "refunds")]
        public Refund[] Refunds { get; set; }

        [JsonIgnore]
        public bool IsRefundEligible { get; }
        
        /// <summary>
        /// True for any array the server sent, including an empty one; it says whether refunds were
        /// delivered, not whether any are active.
        /// </summary>
        [JsonIgnore]
        public bool HasCachedRefunds => Refunds != null;

        /// <summary>
        /// Requires IsRefundEligible and at least one active refund. ActiveRefunds builds a fresh
        /// query on each access, and Any runs that query's filter and sort over the array.
        /// </summary>
        [JsonIgnore]
        public bool HasActiveRefunds
        {
            get
            {
                bool hasActiveRefunds;

                hasActiveRefunds =
                    IsRefundEligible &&
                    ActiveRefunds != null &&
                    ActiveRefunds.Any();

                return hasActiveRefunds;
            }
        }

        /// <summary>
        /// Returns a deferred query, not a list: the filter and sort run each time the result is
        /// enumerated, against whatever Refunds holds at that moment. Null entries and inactive
        /// refunds are skipped, and the rest come latest expiry first. It returns null rather than
        /// an empty sequence when Refunds is null, so callers must check before enumerating.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Refund> ActiveRefunds { 
            get
            {
                IEnumerable<Refund> refunds;

                if (HasCachedRefunds)
                {
                    refunds =
                        Refunds
                            .Where(r => r != null && r.IsRefundActive)
                            .OrderByDescending(keySelector: item => item.RefundExpireDate);
                    
                    return refunds;
                }
                
                refunds = null;

                return refunds;
            }
        }
        
        [JsonProperty(
            "singlePay")]
        public bool SinglePay { set; get; }

        [JsonProperty(
            "specialtyPaymentPlanExists")]
        public bool SpecialtyPaymentPlanExists { set; get; }

        [JsonProperty(
            "ssn")]
        public string Ssn { set; get; }

        /// <summary>
        /// For a value longer than four characters, returns its last four; a nine-character value
        /// yields characters six to nine. A value of four or fewer characters, or null, is returned
        /// unchanged.
        /// </summary>
        [JsonIgnore]
        public string SsnLast4 => Ssn?.Length > 4 ? Ssn.Substring(Ssn.Length - 4) : Ssn;

        [JsonProperty(
            "statements")]
        public Statement[] Statements { set; get; }
        
        /// <summary>
        /// Besides being stored as text, this code is parsed by SystemOfRecordState each time that
        /// property is read; an unrecognised or null code gives that enum's default.
        /// </summary>
        [JsonProperty(
            "statusCode")]
        public string StatusCode { set; get; }
        
        [JsonProperty(
            "warehouseCode")]
        public string WarehouseCode { set; get; }

        [JsonProperty(
            "systemOfRecord")]
        public SystemOfRecord SystemOfRecord { set; get; }

        [JsonProperty(
            "taxesDue")]
        public decimal TaxesDue { set; get; }

        [JsonProperty(
            "totalAmountDue")]
        public decimal TotalAmountDue { set; get; }

        [JsonProperty(
            "totalLossInd")]
        public bool TotalLoss { set; get; }

        /// <summary>
        /// Read through TerminatedBooleanConverter, so that converter, not the default bool
        /// handling, turns terminationStatus into this value.
        /// </summary>
        [JsonProperty(
            "terminationStatus")]
        [JsonConverter(typeof(TerminatedBooleanConverter))]
        public bool IsTerminated { set; get; }

        [JsonProperty(
            "totalMilesAllowed")]
        public int TotalMilesAllowed { set; get; }

        [JsonProperty(
            "unpaidMiscFeeAmount")]
        public decimal UnpaidMiscFeeAmount { set; get; }

        [JsonProperty(
            "validContactInfo")]
        public bool ValidContactInfo { set; get; }

        [JsonProperty(
            "vehicle")]
        public Vehicle Vehicle { set; get; }

        [JsonProperty(
            "viewedFlag")]
        public bool ViewedFlag { set; get; }

        [JsonProperty(
            "webPayDeclineCode")]
        public string WebPayDeclineCode { set; get; }

        [JsonProperty(
            "webPayIndicator")]
        public bool IsWebPayEligible { set; get; }
        
        [JsonProperty(
            "workStateCode")]
        public string WorkStateCode { set; get; }

        [JsonProperty(
            "paperlessEligible")]
        public bool PaperlessEligible { get; set; }

        /// <summary>
        /// Mirrors PaperlessEligible and has no key of its own.
        /// </summary>
        [JsonIgnore]
        public bool IsPaperlessEligible
        {
            get
            {
                bool paperlessEligible;

                paperlessEligible =
                    this.PaperlessEligible;

                return paperlessEligible;
            }
        }

        /// <summary>
        /// Not read from the response. RecurringNextScheduledPaymentDate looks here, and this stays
        /// null until something assigns it.
        /// </summary>
        [JsonIgnore]
        public RecurringPayment RecurringPaymentInfo { set; get; }

        /// <summary>
        /// Yields the scheduled date only for an AutoSuite account whose recurring payment info has
        /// a date; otherwise it is null, so a scheduled date on a non-AutoSuite account is not
        /// surfaced.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset? RecurringNextScheduledPaymentDate
        {
            get
            {
                DateTimeOffset? recurringNextScheduledPayment;

                recurringNextScheduledPayment = 
                    this.IsAutoSuite && this.RecurringPaymentInfo != null &&
                    this.RecurringPaymentInfo.ScheduledPaymentDate != null
                        ? this.RecurringPaymentInfo.ScheduledPaymentDate
                        : null;

                return recurringNextScheduledPayment;
            }
        }

        #region Payment History

        /// <summary>
        /// The dmTotalAmtDue key is stored as TotalPastDue, separately from PastDueAmount and
        /// TotalAmountDue, which come from their own keys.
        /// </summary>
        [JsonProperty("dmTotalAmtDue")]
        public decimal TotalPastDue { get; set; }

        [JsonProperty("galrotecCurrentAmountDue")]
        public decimal GalrotecCurrentAmountDue { get; set; }

        [JsonProperty("currentDueAmount")]
        public decimal CurrentDueAmount {
            get;
            set;
        }
        
        #endregion

        #region New Account Cards
        [JsonIgnore]
        public string AccountNameLabel { get; } 

        [JsonIgnore]
        public bool IsSelected { get; set; }

        /// <summary>The borrower's name as on the account.</summary>
        [JsonIgnore]
        public string NameOnAccount => LegalName;

        /// <summary>The account number shortened to its last four digits.</summary>
        [JsonIgnore]
        public string ShortenedAccountNumber => AccountNumberString == null || AccountNumberString.Length <= 4 ? AccountNumberString : "•••• " + AccountNumberString.Substring(AccountNumberString.Length - 4);

        /// <summary>
        /// Joint-account, co-borrower and branch details the payoff and vehicle screens
        /// read (not sent by the server).
        /// </summary>
        [JsonIgnore]
        public bool IsJointAccount { get; set; }

        [JsonIgnore]
        public string CobFirstName { get; set; }

        [JsonIgnore]
        public string BranchNumber { get; set; }

        [JsonIgnore]
        public bool IsOpenEndedLease { get; set; }

        /// <summary>
        /// The partner whose contract the account is, when it is one (e.g. "Nissan").
        /// </summary>
        [JsonProperty("contractType")]
        public string ContractType { get; set; }

        /// <summary>
        /// Starts true through its initializer and is ignored by the serializer, so a response
        /// cannot turn it off; only code that sets it can.
        /// </summary>
        [JsonIgnore]
        public bool IsRedirectAlertEnabled { get; set; } = true;
        #endregion

        #region Initialization

        /// <summary>
        /// Newtonsoft creates the object through this constructor before assigning any key, so the
        /// property initializers for AllocationDetails, NextPromiseDate and IsRedirectAlertEnabled
        /// are already in place when the setters run.
        /// </summary>
        public Account()
        {
        }

        public Account(Account account)
        {
            Init(account);
        }

        private void Init(Account account)
        {
        }
        #endregion
    }
}
