/*
 * Supplies fixed English display text for payment, payoff, support and transaction-history
 * screens. Each value is a static, get-only property whose getter returns a plain string literal,
 * so every read yields the same interned instance and no caller can change it at runtime. Some
 * values carry named tokens in braces, @@ markers or \n breaks, and the getters return these
 * untouched; filling or splitting them is left to whoever reads the property. No member calls
 * another, so the values can be read in any order.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        /// <summary>
        /// Every property here has the same shape: a getter that returns a literal, with no setter
        /// and no backing field. Changing the wording therefore means editing this file and
        /// rebuilding. The class is partial, so a new property must use a name not already taken in
        /// any part of the class, or compilation stops with a duplicate-member error.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep2_1 { get { return "Enter the information shown in the IVR."; } }
        /// <summary>
        /// @@ splits this text into four pieces: a heading ending in a colon, then three options.
        /// The markers are returned inside the text, so showing the raw value shows them literally.
        /// Splitting on @@ yields 'Select a payment method:' first, then one line per option.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep2_2 { get { return "Select a payment method:@@One-time payment: Make a one-time payment using an existing bank account or credit card@@New bank account payment: Submit a payment using a new bank account@@New Credit Card This payment method is not available"; } }
        /// <summary>
        /// Same @@ layout, with two pieces: a label ending in a colon, then its description.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep2_3 { get { return "Speak with payment account representative:@@Have a payment account representative assist you with a payment over the phone"; } }
        /// <summary>
        /// Two pieces joined by @@: the label first, then a one-line description.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep2_4 { get { return "Return to Main Menu:@@Return to the previous menu"; } }
        /// <summary>
        /// A single paragraph of three sentences. Unlike the step texts around it, it has no @@
        /// markers, so it stays one block.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep3 { get { return "Follow the prompts to initiate your payment. To process your payment, you must provide a valid payment methodâ€”saved bank account, saved credit card, or new bank account. After submitting payment, make note of your confirmation code."; } }
        /// <summary>
        /// Plain instruction with no tokens or markers.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep3_1 { get { return "Enter the payment amount. Enter any Optional Payments under the total amount."; } }
        public static string Text_OtherPayments_PhonePaymentStep3_2 { get { return "Your payment confirmation code."; } }
        /// <summary>
        /// Short subheading, returned as written.
        /// </summary>
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_SubHeader { get { return "Payoff Required?"; } }
        /// <summary>
        /// {AccountHoldersPhoneNumber} sits inside a plain literal, not an interpolated one, so the
        /// compiler keeps it as text and the getter returns the braces. The name is not a numeric
        /// index, so passing this string to string.Format as a format string throws
        /// FormatException. A textual replacement such as String.Replace on the whole token is the
        /// kind of step that produces the finished sentence.
        /// </summary>
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_1 { get { return "If making payment to payoff your account, please call {AccountHoldersPhoneNumber} today."; } }
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_2 { get { return "Payments are due at our branch by 9:00pm MST to be posted on that day."; } }
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_3 { get { return "Optional Payments are if you are making a premium payment in addition to the contract payment balance."; } }
        /// <summary>
        /// The day counts and cutoff times in this and the next two values are prose only; no date
        /// arithmetic happens here.
        /// </summary>
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_3_1 { get { return "For a check request, the Pay By Phone System will add 2 calendar days and 2 business days to the request end date to give us time to send your check, process it, prepare the funds and mail it to you."; } }
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_3_2 { get { return "For a card payment, the payment posts on the ACH processing date if the request is made before 12PM MST, unless a later date is selected."; } }
        public static string Text_OtherPayments_PhonePayment_ThingsToKnow_3_3 { get { return "For a bank account payment, we will debit the account on the ACH processing date, which is 3 business days from the date of the request, unless a later date is selected."; } }
        /// <summary>
        /// Header paragraph with no tokens; it is returned exactly as written.
        /// </summary>
        public static string Text_OtherPayments_MailPaymentHeader { get { return "You can make your payment conveniently online. Simply enter the information shown on your invoice to the IVR. If you have an account to view, please login now to review and pay invoice."; } }
        public static string Text_OtherPayments_MailPaymentStep1 { get { return "If there is an error on your invoice, please note that so that you do not send your payment with the below information provided."; } }
        public static string Text_OtherPayments_MailInfoBoxHeader { get { return "Below is the information you will need to complete your mail payment."; } }
        /// <summary>
        /// Same wording as Text_AccountNumberHeading. The two are separate literals, so editing one
        /// leaves the other showing the old label.
        /// </summary>
        public static string Text_OtherPayments_MailInfoBoxAccountHeader { get { return "Account Number"; } }
        public static string Text_OtherPayments_PersonalLoanHeader { get { return "Loan Number"; } }
        public static string Text_OtherPayments_MailInfoBoxAccountHolderHeader { get { return "Account Holder Name"; } }
        public static string Text_OtherPayments_MailInfoBoxPastDueHeader { get { return "Amount Past Due"; } }
        public static string Text_OtherPayments_MailInfoBoxCurrentDueHeader { get { return "Amount Currently Due"; } }
        public static string Text_OtherPayments_MailInfoBoxTotalDueHeader { get { return "Total Amount Due"; } }
        public static string Text_OtherPayments_MailInfoBoxDateDueHeader { get { return "Due Date"; } }
        public static string Text_OtherPayments_MailInfoBoxAmountHeader { get { return "Amount Enclosed"; } }
        public static string Text_OtherPayments_MailInfoBoxCheckHeader { get { return "Check Number"; } }
        public static string Text_OtherPayments_MailPaymentStep2 { get { return "To ensure your payment is applied to your account properly, please include your Account Number and Payment Stub with your payment."; } }
        /// <summary>
        /// The double space after the first sentence is part of the returned value.
        /// </summary>
        public static string Text_OtherPayments_MailPaymentStep3 { get { return "Please note that paper checks are processed electronically.  Your account will be debited on the same day it is received and void after 15 days."; } }
        /// <summary>
        /// The postal address comes back as one line, with no line breaks between its parts.
        /// Text_OtherPayments_MailPaymentAddress_Overnight follows the same single-line form.
        /// </summary>
        public static string Text_OtherPayments_MailPaymentAddress_Regular { get { return "P.O. Box 100000 Sampletown, TX 75000-0000"; } }
        public static string Text_OtherPayments_MailPaymentAddress_Overnight { get { return "Lockbox Services Drop Point 100000 100 Example Blvd. Suite 100 Sampletown, TX 75000"; } }
        public static string Text_OtherPayments_MailPayment_ThingsToKnow_1 { get { return "Please make sure there are no markings/writing/stickers in the courtesy box area when mailing your check."; } }
        /// <summary>
        /// Like MailPaymentStep3, this keeps two spaces between its sentences.
        /// </summary>
        public static string Text_OtherPayments_MailPayment_ThingsToKnow_2 { get { return "Payments are processed daily.  If you forgot to include the Account Number and Payment Stub with your check please call your servicing system to make this correction."; } }
        public static string Text_OtherPayments_MailPayment_ThingsToKnow_3 { get { return "If you submitted payment directly to our main office, please make sure to separate your check from any other type of payment."; } }
        /// <summary>
        /// Two spaces separate the sentences here too, and they are returned as part of the text.
        /// </summary>
        public static string Text_OtherPayments_MailPayment_ThingsToKnow_4 { get { return "For overnight payments, the branch must receive by 2pm CST, to be processed that same day.  Please note that we are responsible for payments after they have been sent via certified, registered or insured mail so as to guard against late fees, delinquencies and skip payments."; } }
        /// <summary>
        /// Notice text with no tokens or markers, so it reads the same for every account.
        /// </summary>
        public static string Text_RecallInformation_Bullet_1 { get { return "GM Financial is notifying retail and lease customers that their contracts are included in a safety recall announced by GM."; } }
        public static string Text_RecallInformation_Bullet_2 { get { return "GM is voluntarily recalling certain model year 2014-2016 models with the 2.4L LEA engine to repair the engine air bag sensor."; } }
        /// <summary>
        /// The account-type labels here and below are returned exactly as written. The money-market
        /// value keeps its upper case and abbreviation, while the other labels are in title case.
        /// </summary>
        public static string Text_AccountType_Checking { get { return "Checking"; } }
        public static string Text_AccountType_Savings { get { return "Savings"; } }
        public static string Text_AccountType_MoneyMarket { get { return "MONEY MKT"; } }
        public static string Text_AccountType_Card { get { return "Card"; } }
        public static string Text_AccountType_Card2 { get { return "Card2"; } }
        public static string Text_PaymentMethod_Unsaved { get { return "Unsaved Method"; } }
        /// <summary>
        /// The trailing =&gt; is part of the message text, not code, and it comes back with the
        /// rest of the string.
        /// </summary>
        public static string Text_NoSavedBankAccounts { get { return "No saved accounts assigned to this account. Please go to the payment preferences screen and add one to make a payment =>"; } }
        /// <summary>
        /// Eight rows joined by \n escapes, which the compiler turns into seven newline characters.
        /// A display that honors line breaks shows one row per line: the first row is 'Five or
        /// above: 100%' and the eighth is 'More Than 12 Months: 100%'. Every row puts a colon
        /// before its percentage.
        /// </summary>
        public static string Text_CheckingHelpLabel { get { return "Five or above: 100%\nOne to four: 90%\nFourth Occurrence: 100%\nNinth Time: 100%\nFourth Time More Than Once: 90%\nOne Time Within 12 Months: 100%\nSeveral Times Within 12 Months: 90%\nMore Than 12 Months: 100%"; } }
        public static string Text_AccountInformation { get { return "Account Information"; } }
        /// <summary>
        /// {Username} sits directly before a fixed mail domain, so whatever replaces it becomes the
        /// local part of that address. The getter returns the token untouched.
        /// </summary>
        public static string Text_PaperlessMessage { get { return "Select this option to stop receiving paper statements and opt in to receiving de-identified monthly statements via email. Emails are secure and protect financial data. No financial data will be in lines.Please add {Username}@prisalix.com to your safe senders list to ensure you receive these emails."; } }
        public static string Text_PaperlessHeader { get { return "Go Paperless"; } }
        /// <summary>
        /// One paragraph with no tokens, returned as written.
        /// </summary>
        public static string Text_BiometricsSignupMessage { get { return "Sign in using touch ID enabled on this device. We will use the same account registered with touch ID. By logging in using touch ID, we will add greater security to your account."; } }
        public static string Text_PayoffAmountLabelText { get { return "Amount"; } }
        public static string Text_PayoffInstructionsHeader { get { return "Payoff Instructions"; } }
        public static string Text_LeasePurchaseInstructionsHeader { get { return "Remittance Instructions"; } }
        /// <summary>
        /// A plain paragraph with no placeholders.
        /// </summary>
        public static string Text_PayoffInstructionsCopy { get { return "Please request a payoff quote using the tool below in order to get specific payoff instructions and explanations regarding any additional fees. Verbal payoff quotes cannot be guaranteed."; } }
        /// <summary>
        /// Same text as Text_WU_Cash_ThingsToKnow_Header and
        /// Text_Moneygram_Credit_ThingsToKnow_Header. Each is an independent literal, so a wording
        /// change has to be made in each of them.
        /// </summary>
        public static string Text_ThingsToKnow_Header { get { return "Things You Should Know"; } }
        public static string Text_ThingsToKnow_Payoff_Bullet1 { get { return "Please submit payoff only for the amount quoted. Any other amount will not pay off your account."; } }
        public static string Text_ThingsToKnow_Payoff_Bullet2 { get { return "You may have a remaining balance if payment is received after the payoff expires."; } }
        public static string Text_ThingsToKnow_Payoff_Bullet3 { get { return "The amount remitted will close your account."; } }
        /// <summary>
        /// The phone number in this value is fixed text, not a token. Its first sentence matches
        /// the opening of Text_ThingsToKnow_Payoff_Lease_Bullet4.
        /// </summary>
        public static string Text_ThingsToKnow_Payoff_Bullet4 { get { return "The payoff amount may vary if it waits more than 15 days after receiving the Statement and Notice of Vehicle Repossession. Please call customer care at 555-010-0100."; } }

        /// <summary>
        /// {AgreementID} follows a literal asterisk and precedes a hyphen, and both stay in the
        /// output. For example, an ID of 123 reads '*123-'. The text ends after 'payable to' with
        /// no closing punctuation, and Text_ThingsToKnow_Payoff_Lease_Bullet1_1 holds a separate
        /// short fragment.
        /// </summary>
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet1 { get { return "If your check or your remittance does not have *{AgreementID}- Payments will be denied.Payment must be in U.S.funds drawn on a U.S.bank payable to"; } }
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet1_1 { get { return "U.S.check."; } }
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet2 { get { return "Payoff checks request received with less than 6 days remaining on the amount quoted will have the payoff reopen after the day of posting for up to 15 days from the quote date."; } }
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet3 { get { return "Date payoff request received is the day of posting."; } }
        /// <summary>
        /// Opens with the same sentence as Text_ThingsToKnow_Payoff_Bullet4 and then extends it.
        /// The two are separate literals and are edited separately.
        /// </summary>
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet4 { get { return "The payoff amount may vary if it waits more than 15 days after receiving the Statement and Notice of Vehicle Repossession or Indebtedness and Sale of Collateral. Payment with a Line of Credit Check attached and any postdated checks will not be accepted."; } }
        public static string Text_ThingsToKnow_Payoff_Lease_Bullet5 { get { return "Attach the statement provided by GM Financial when you send in your payment."; } }
        /// <summary>
        /// Carries two tokens, {BranchName} and {PaymentDueDate}. Both must be replaced for the
        /// sentence to read fully, and the date format is whatever the supplied value holds.
        /// </summary>
        public static string Text_ThingsToKnow_Payoff_Lease_NonDirectSaleState_Bullet1 { get { return "Your check was returned to {BranchName} as collateral. Your next contract payment amount due on {PaymentDueDate} is your payoff amount. This covers any fees and returned check charges."; } }

        /// <summary>
        /// Short heading with no tokens.
        /// </summary>
        public static string Text_ThingsToKnow_Payoff_HaveQuestions { get { return "Have Questions? Call Us"; } }

        /// <summary>
        /// Character for character the same as Text_OvernightMailCopy.
        /// Text_LeasePurchase_RegularMailCopy holds this text without its first sentence. These are
        /// four separate literals, so a wording change must be made in each one that should change.
        /// </summary>
        public static string Text_RegularMailCopy { get { return "Overnight payoff check payments may be delayed due to federal security measures. Upon receipt of the payoff check, the branch may contact the sender with specific questions about the account for verification purposes to avoid fraud involving checks from different parties."; } }
        /// <summary>
        /// Matches Text_LeasePurchase_OvernightMailCopy exactly.
        /// </summary>
        public static string Text_LeasePurchase_RegularMailCopy { get { return "Upon receipt of the payoff check, the branch may contact the sender with specific questions about the account for verification purposes to avoid fraud involving checks from different parties."; } }
        /// <summary>
        /// Same text as Text_RegularMailCopy, kept as its own literal.
        /// </summary>
        public static string Text_OvernightMailCopy { get { return "Overnight payoff check payments may be delayed due to federal security measures. Upon receipt of the payoff check, the branch may contact the sender with specific questions about the account for verification purposes to avoid fraud involving checks from different parties."; } }
        /// <summary>
        /// Same text as Text_LeasePurchase_RegularMailCopy.
        /// </summary>
        public static string Text_LeasePurchase_OvernightMailCopy { get { return "Upon receipt of the payoff check, the branch may contact the sender with specific questions about the account for verification purposes to avoid fraud involving checks from different parties."; } }

        /// <summary>
        /// Column-style header, returned as written.
        /// </summary>
        public static string Text_ValidThroughHeader { get { return "Valid Through"; } }

        public static string Text_AccountHolderHeader { get { return "Account Holder"; } }

        /// <summary>
        /// Heading paired by name with Text_Support_ChatMessage; nothing in the code links the two.
        /// </summary>
        public static string Text_Support_ChatMessageHeading { get { return "Chat Online"; } }
        public static string Text_Support_ChatMessage { get { return "Send a chat to one of our customer service specialists anytime, anywhere."; } }
        /// <summary>
        /// One long paragraph with no tokens. The site name inside it is fixed text, separate from
        /// Text_Support_VisitWebsite, so changing the site means editing both values.
        /// </summary>
        public static string Text_Support_FaqFullText { get { return "You can now check the status of your return item online by going to www.PrisaLix.comand logging in using the same account number and password as our Collections Web Portal. When you log in, you will see a new tab titled, Comeback Check Status. Click on this tab for the latest update on where your item is in the process."; } }

        /// <summary>
        /// Fixed site name with no {BaseUrl} token, unlike Text_OtherPayments_PayOnlineHeader.
        /// </summary>
        public static string Text_Support_VisitWebsite { get { return "www.prisalix.com"; } }

        public static string Text_Support_CallCustomerSupport { get { return "Call Us: Customer Support"; } }
        public static string Text_Support_ConnectWithUs { get { return "Connect With Us"; } }
        public static string Text_Support_Hours { get { return "Hours of Operation"; } }
        /// <summary>
        /// The hours are display text only; no time-zone conversion or clock check happens on them.
        /// </summary>
        public static string Text_Support_AvailableHours_Weekday { get { return "6 am to 12 am MST"; } }
        /// <summary>
        /// The dash between the days is an en dash, not a hyphen. Because it is a non-ASCII
        /// character, it depends on the file being read with its saved encoding at compile time.
        /// </summary>
        public static string Text_Support_Weekday { get { return "Monday – Friday"; } }
        public static string Text_Support_AvailableHours_Weekend { get { return "8 am to 5 pm MST"; } }
        /// <summary>
        /// Also uses a non-ASCII en dash between the two days.
        /// </summary>
        public static string Text_Support_Weekend { get { return "Saturday – Sunday"; } }
        /// <summary>
        /// Short support line with no tokens.
        /// </summary>
        public static string Text_Support_CustomerSupportMessage { get { return "Get support 24/7 using our automated systems."; } }
        public static string Text_Support_ChatWithUs { get { return "Chat with us"; } }
        public static string Text_Support_CallSupport { get { return "Or call"; } }

        /// <summary>
        /// The parenthesized list is part of the label text, and there is no space before the
        /// opening parenthesis.
        /// </summary>
        public static string Text_OptionalPaymentHint { get { return "Optional Payments(Extra, Non-GMF, Optional, etc.)"; } }

        /// <summary>
        /// Descriptive paragraph returned verbatim.
        /// </summary>
        public static string Text_OptionalPaymentDescription { get { return "Optional Payments, or Extra, Non-GMF ,Non-GMAC, is an additional monthly premium befing made against the contract payment balance for your account."; } }

        /// <summary>
        /// The fee and link labels from here down are one or two words each, with no tokens.
        /// </summary>
        public static string Text_Mail { get { return "Mail"; } }

        public static string Text_PhoneFee { get { return "Phone Fee"; } }

        /// <summary>
        /// Just 'Fee', with no qualifier, unlike the phone and credit-card fee labels.
        /// </summary>
        public static string Text_CashFee { get { return "Fee"; } }

        public static string Text_CreditCardFee { get { return "Credit Card Fee"; } }

        public static string Text_LearnMore { get { return "Learn More"; } }

        /// <summary>
        /// Plain paragraph with no tokens or markers.
        /// </summary>
        public static string Text_OtherPayments_CashPaymentHeader { get { return "Mail payment to the address below, or present it to any MoneyGram agent. MoneyGram's agent locator will provide you with the nearest MoneyGram location. Please submit payments enough in advance to avoid late payment(including weekends and holidays)."; } }

        /// <summary>
        /// Returned as written; no placeholders.
        /// </summary>
        public static string Text_OtherPayments_PayPhoneHeader { get { return "Through our automated system, an agent is available 24 hours a day, 7 days a week. For online account holders, you may also use our online payment system."; } }

        /// <summary>
        /// {BaseUrl} follows a fixed host prefix in the literal. A replacement value that already
        /// starts with that prefix would print it twice, while a bare domain keeps the sentence
        /// right.
        /// </summary>
        public static string Text_OtherPayments_PayOnlineHeader { get { return "To make a payment online, log in to www.{BaseUrl}, or download our mobile app"; } }

        /// <summary>
        /// The asterisk before {AccountNumber} is literal. An account number of 4567 would show as
        /// 'Account Number: *4567'.
        /// </summary>
        public static string Text_AccountNumberOtherPaymentsHeader { get { return "Account Number: *{AccountNumber}"; } }

        /// <summary>
        /// Same text as Text_OtherPayments_MailInfoBoxAccountHeader, held as a separate literal.
        /// </summary>
        public static string Text_AccountNumberHeading { get { return "Account Number"; } }

        /// <summary>
        /// The headers from here to Text_OutstandingPrincipalBalanceHeader are fixed field labels
        /// with no tokens. Each is returned exactly as written.
        /// </summary>
        public static string Text_SendAmountHeader { get { return "Send Amount"; } }

        public static string Text_EffectiveDateHeader { get { return "Effective Date"; } }

        public static string Text_TransactionDescriptionHeader { get { return "Transaction Description"; } }

        public static string Text_PrincipalPaidHeader { get { return "Principal Paid"; } }

        public static string Text_InterestPaidHeader { get { return "Interest Paid"; } }

        public static string Text_LateFeesPaidHeader { get { return "Late Fees Paid"; } }

        public static string Text_MiscFeesPaidHeader { get { return "Misc Fees Paid"; } }

        public static string Text_TransactionAmountHeader { get { return "Transaction Amount"; } }

        /// <summary>
        /// Returned verbatim like the other headers in this run.
        /// </summary>
        public static string Text_MonthlyRentHeader { get { return "Monthly Rent"; } }

        public static string Text_TaxesPaidHeader { get { return "Taxes Paid"; } }

        public static string Text_OutstandingPrincipalBalanceHeader { get { return "Outstanding Principal Balance"; } }

        /// <summary>
        /// Label that goes with Text_CodeCity; the pairing exists only in the names.
        /// </summary>
        public static string Text_CodeCityHeader { get { return "Code City"; } }

        /// <summary>
        /// Upper-case city name. The same city appears in lower case inside
        /// Text_WU_Cash_StepTwoInstructions, and the two literals change independently.
        /// </summary>
        public static string Text_CodeCity { get { return "MEXICO CITY"; } }

        public static string Text_ReceiveCodeHeader { get { return "Receive Code"; } }

        /// <summary>
        /// Only {AgreementID} is a token. 'LAST, First' is plain text that comes back as written,
        /// so those words stay unless they are replaced as well. Text_ReceiveCodeRetail has the
        /// same layout with {AccountNumber}.
        /// </summary>
        public static string Text_ReceiveCodeLease { get { return "*{AgreementID} * LAST, First"; } }

        /// <summary>
        /// Same layout as Text_ReceiveCodeLease, with {AccountNumber} in place of {AgreementID},
        /// keeping the literal asterisks.
        /// </summary>
        public static string Text_ReceiveCodeRetail { get { return "*{AccountNumber} * LAST, First"; } }

        /// <summary>
        /// Label only; the payee name itself is held by the company-name values below.
        /// </summary>
        public static string Text_PayToHeader { get { return "Pay to the order of"; } }

        public static string Text_SendToHeader { get { return "Send to the order of"; } }

        public static string Text_CompanyNameHeader { get { return "Company Name"; } }

        /// <summary>
        /// Company name in upper case, returned exactly as typed. The lease value on the next
        /// property is a separate literal.
        /// </summary>
        public static string Text_CompanyName { get { return "GM FINANCIAL"; } }

        public static string Text_CompanyNameLease { get { return "GM RETAIL LEASE"; } }

        /// <summary>
        /// Single paragraph with no tokens.
        /// </summary>
        public static string Text_WU_Cash_VisitHeader { get { return "You can either visit a Western Union Money Transfer location, which will provide you with the nearest branch location, or make your payment at any WalMart below"; } }

        /// <summary>
        /// Same text as Text_WU_Cash_ThingsToKnow_Header_1, held as an independent literal.
        /// </summary>
        public static string Text_WU_Cash_PaymentTypesHeader { get { return "Payment Types"; } }

        /// <summary>
        /// The step texts here and below are separate values. Nothing in the code ties them
        /// together or sets their order.
        /// </summary>
        public static string Text_WU_Cash_StepOneInstructions { get { return "To use this service, provide only the Receive Code shown to make your payment. Payments are available during normal business hours."; } }

        /// <summary>
        /// The site reference and the lower-case city name are fixed text inside the sentence.
        /// </summary>
        public static string Text_WU_Cash_StepTwoInstructions { get { return "Locate a Western Money Transfer location near you. Visit www.westernunion.com/find-us. When making your payment, ask a sales associate for assistance to ensure you are selecting the correct code city, mexico city."; } }

        /// <summary>
        /// {MarketName} is the only token. Everything else, including the store name, is fixed.
        /// </summary>
        public static string Text_WU_Cash_StepThreeInstructions { get { return "Click the Wallmart store link below to display all WalMart locations in {MarketName}. Use the store locator tool after clicking the link below to view store hours and locations."; } }

        /// <summary>
        /// The longest step text: one paragraph with no tokens or breaks, so any wrapping is left
        /// to whatever displays it.
        /// </summary>
        public static string Text_WU_Cash_StepFourInstructions { get { return "After making your payment, Western Union Agent will supply you with the MTCN number (Money Transfer Control Number). To ensure your payment is applied to your account properly, please include your Account Number, Account Holder Name and the MTCN Number when submitting payment. You will have to submit this information only one time at GM Financial. If you prefer, you can write this information in the memo section of the transfer form under 'Reference Number'. Next give this information, along with your money amount, to the Western Union agent. An Agent at Wal-Mart will assist you in submitting the information to GM Financial when he/she enters the transaction into the Western Union system."; } }

        /// <summary>
        /// Same wording as Text_ThingsToKnow_Header and Text_Moneygram_Credit_ThingsToKnow_Header.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_Header { get { return "Things You Should Know"; } }

        /// <summary>
        /// The _1 to _3 header suffixes pair with the ThingsToKnow bodies by name only.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_Header_1 { get { return "Payment Types"; } }

        public static string Text_WU_Cash_ThingsToKnow_Header_2 { get { return "Handling Payments"; } }

        public static string Text_WU_Cash_ThingsToKnow_Header_3 { get { return "MTCN Number"; } }

        /// <summary>
        /// Body text with no tokens, returned verbatim.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_1 { get { return "This method is available to customers by means of WU Cash-To-Cash payments sent via the MoneyGrams or Western Union's to collect office. At this time customers are required to provide a Receive Code which will be applied along with the payment which will ensure proper application to the customer's account."; } }

        public static string Text_WU_Cash_ThingsToKnow_1_1 { get { return "Payment Amoun"; } }

        /// <summary>
        /// Describes how partial payments are handled, in prose only; no payment logic runs here.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_1_2 { get { return "You can pay your entire contract balance or a partial payment amount. Unless otherwise directed, the system will process payments in the order they are received. Any partial payments will be kept in the unapplied suspense account until the payment is over-written by the next monthly payment or until paid in full."; } }

        public static string Text_WU_Cash_ThingsToKnow_1_3 { get { return "GM Financial is not presently accepting consolidated payments at this time. A consolidated payment is defined as a single payment covering multiple contract balances. However, you can submit separate payments and easily track them by submitting each payment to separate Cash-to-Cash Receive Codes."; } }

        public static string Text_WU_Cash_ThingsToKnow_1_4 { get { return "Please Note - Effective August 2019, GM Financial will stop accepting Western Union Cash to Card payments.We will continue to accept Western Union cash to cash payments.Please use our website or one of our alternative payment methods to make your auto loan payment."; } }

        /// <summary>
        /// The day count is part of the message; nothing here checks dates.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_2 { get { return "You will have to perform this action only one time. Payments must be received no later than 90 days in advance to the due date."; } }

        public static string Text_WU_Cash_ThingsToKnow_3 { get { return "Because our servicing system is unable to accept alpha or any other characters besides numeric characters at this time, the given MTCN number may need to be changed to numeric form."; } }

        /// <summary>
        /// The digits inside are part of the message and are returned verbatim.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_3_1 { get { return "Conversion of any alpha characters given with the MTCN number are as follows: Each alpha character, depending on its placement within the MTCN number, is converted to a place holder which may appear as a number or after a number until appearing like 52317436316 IDE(original MTCN) which is really 52317436316 027. (This number will be provided to the customer upon request.)"; } }

        /// <summary>
        /// Prose only; no range check on any digits is made here.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_3_2 { get { return "In most cases, the last 3 digits of the MTCN can be any number 013 through 027 as it is simply a place holder for alphacharacters in the 20 digit original MTCN number. This number just has to represent the alpha characters and does not have to be sequential or an accurate representation of the alpha characters."; } }

        /// <summary>
        /// The conversion rule lives only in this text. Nothing here converts or validates any
        /// transfer number.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_3_3 { get { return "For example: Any alpha character in the MTCN number, given by Western Union, in the 1st through4th positionwould be converted to the number 5 placeholder. Any alpha character between the 5th and 10th positionwould be converted to the number 15 placeholder. Any alpha character in the 11th through the 16th positionwould be converted to the number 25 placeholder. And finally any character in the 17th through the 20th positionwould be converted to the number 35 placeholder. This would result in the easiest conversion and allow for all of the digits in the given MTCN number to be transferred into our system accurately."; } }

        public static string Text_WU_Cash_ThingsToKnow_3_4 { get { return "If this is not workable, then other conversion methods may be discussed with Information Services. However, all of the digits for the MTCN number must be captured and included in the number in order to ensure proper recording of the transfer to our servicing system."; } }

        public static string Text_WU_Cash_ThingsToKnow_4 { get { return "GM Financial is now exempted from fees from Western Union for S2S.Wal-Mart and other mobile retailers will receive collect to collect payments, however if you are sending funds from the western union store you should not incur any fees.Please add additional notes with your receive code. if there are any questions regarding the payment."; } }

        /// <summary>
        /// The suffixes _4_1 to _4_3 tie these values to _4 by name only; each property stands
        /// alone.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_4_1 { get { return "Second, please add the following information as notes with your receive code:"; } }

        public static string Text_WU_Cash_ThingsToKnow_4_2 { get { return "Pay in entirely to allow the customer sufficient time to make their payment and still make the restoration payment by the last day of restoration."; } }

        public static string Text_WU_Cash_ThingsToKnow_4_3 { get { return "Ask to speak to marketing and send the payment that way, they can sent the payment to us marketing department and we will then take the payment internally and apply to the account. This may be the easiest way vs. trying to cut agreements."; } }

        /// <summary>
        /// Returned as written, with no tokens.
        /// </summary>
        public static string Text_WU_Cash_ThingsToKnow_5 { get { return "If you visit Wal-Mart, please utilize their self-service kiosk locations for ease and conveniance.Payment methods are exactly the same at any Wal-Mart with or without a western union office."; } }

        /// <summary>
        /// This header and Text_OtherPayments_CreditPaymentHeaderFeeApply share every sentence
        /// after their first. Each is its own literal, so edits to the shared part must be made
        /// twice.
        /// </summary>
        public static string Text_OtherPayments_CashPaymentHeaderFeeApply { get { return "Mail Cash payment to the address below, or present it to at any MoneyGram agent.There is a fee for using MoneyGram service.MoneyGram's agent locator will provide you with the nearest MoneyGram location.Please submit payments, in advance.Customers receive a 3 day grace period after their due date before late charges may apply."; } }

        public static string Text_OtherPayments_CreditPaymentHeaderFeeApply { get { return "Present your request at any MoneyGram agent.There is a fee for using MoneyGram service.MoneyGram's agent locator will provide you with the nearest MoneyGram location.Please submit payments, in advance.Customers receive a 3 day grace period after their due date before late charges may apply."; } }

        /// <summary>
        /// Ends with 'at' and no closing punctuation, so the sentence reads as complete only if
        /// something is shown right after it.
        /// </summary>
        public static string Text_Moneygram_Credit_StepOneInstructions { get { return "To use this service, provide the MoneyGram Agent with the Account Number.The Account Number can be found on the top right corner of your statement, courtesy coupon, and on the browser address bar when you visit the customer portal at"; } }

        /// <summary>
        /// Plain step text with no tokens.
        /// </summary>
        public static string Text_Moneygram_Credit_StepTwoInstructions { get { return "If you wish to pay in entirety, provide the 6 digit contract payoff information found on your statement."; } }

        /// <summary>
        /// The dollar amount sits inside a plain literal, so the $ is an ordinary character, not an
        /// interpolation marker.
        /// </summary>
        public static string Text_Moneygram_Credit_StepThreeInstructions { get { return "Inform the Agent of amount, you wish to pay.*Payments may take up to 2 hours to complete.Be mindful that if the customer leaves the store and doesnt complete the payment you will be charged a void fee of $10.00"; } }

        /// <summary>
        /// Third copy of the 'Things You Should Know' heading, separate from the other two.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_Header { get { return "Things You Should Know"; } }

        /// <summary>
        /// One paragraph with no line breaks, returned verbatim.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_1 { get { return "Payment Amount - You can pay the amount you wish under the total amount due.In most cases a 4 hour window in which the payment may not have been received in our system.If customer received any other correspondence from GM Financial after receiving the text message.This will ensure the customer is not sent two confirmation messages for payments received at the same time or in that window of time."; } }

        public static string Text_Moneygram_Credit_ThingsToKnow_2 { get { return "Please have the customer review Total Amount Due prior to finalizing payment amount for accuracy.This will be the entirety of the remaining balance on the account and is not using a contract payoff calculator."; } }

        /// <summary>
        /// Fixed currency note with no tokens.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_3 { get { return "All Payments must be paid in US Dollars."; } }

        /// <summary>
        /// The cutoff time is display text only; nothing here reads the clock.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_4 { get { return "Payments Received by 5:00pm SST will be credited that day."; } }

    }
}
