/*
 * Supplies the app's user-facing English text as static read-only string properties, grouped by
 * screen in regions: agent payment steps and notices, AutoPay plan and schedule labels, settings,
 * notification preferences, chat prompts, account links, dashboard lines and security questions.
 * Every getter returns a literal, a join of literals, or, in one case, a literal passed through
 * ToUpper. Each getter is marked NoInlining, so the JIT runs the getter on every read instead of
 * inlining it into the caller. Several members hold composite-format placeholders such as {0} and
 * {1}, in the style used by string.Format. There are no fields and no shared state, so members can
 * be read in any order from any thread.
 */
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        #region PaymentMethods

        #region WelcomeFrag

        /// <summary>
        /// Returns the whole disclosure as one unbroken literal with no line breaks, so any
        /// wrapping on screen comes from the view showing it.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_5
        {
            // The attribute applies to the get accessor, not to the property. It stops the JIT
            // from inlining this body into callers, so each read is a real call. Every getter in
            // this file carries the same attribute, and a new member added here matches the rest
            // only if it does too.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "If we deliver the funds before your payment is posted to your account, they may use a portion of the funds to meet a regulation requirement. This process may delay how quickly we process your payment.";
        }

        /// <summary>
        /// Two sentences share one string, so they always display together as one paragraph.
        /// Showing them apart would need a second member.
        /// </summary>
        public static string Text_Moneygram_Credit_ThingsToKnow_6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payments made at a Moneygram agent are subject to regulation by the Consumer Financial Protection Bureau. You are entitled to a refund of any fees from this transaction if your payment is received later than the effective date indicated.";
        }

        /// <summary>
        /// Opens the five-step online sequence of the WU credit group. StepOne through StepFive
        /// OnlineInstructions are separate members, so each can sit under its own step number.
        /// Their order is carried only by the words in their names; nothing here lists them in
        /// sequence.
        /// </summary>
        public static string Text_WU_Credit_StepOneOnlineInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Follow these instructions to make a Credit Card payment through Western Union Quick Collect. This will open the Western Union website. Be prepared to enter your payment details online so you'll be ready when you arrive at an agent location.";
        }

        /// <summary>
        /// Second online step. It is a single short sentence, unlike steps one and four, which hold
        /// more than one sentence.
        /// </summary>
        public static string Text_WU_Credit_StepTwoOnlineInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Find a location using the Western Union website or mobile app.";
        }

        public static string Text_WU_Credit_StepThreeOnlineInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Once you've located an agent, start a New Transaction from the website or mobile app.";
        }

        /// <summary>
        /// Two sentences in one string, so the contact-information reminder always appears under
        /// the same step number as the payment-details instruction.
        /// </summary>
        public static string Text_WU_Credit_StepFourOnlineInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Enter your name as is appears on your account, along with all other required payment details. Don't forget to fill in your contact information.";
        }

        /// <summary>
        /// Last step of the online sequence. There is no sixth online step, unlike the six-step
        /// cash sequence further down.
        /// </summary>
        public static string Text_WU_Credit_StepFiveOnlineInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Hand the agent your receipt when you visit Western Union, and they'll handle the transaction.";
        }

        /// <summary>
        /// Opens the phone sequence and ends with a colon. That colon introduces StepTwo, StepThree
        /// and StepFour PhoneInstructions as the items to have ready. Removing or reordering those
        /// three would leave the colon leading into something else.
        /// </summary>
        public static string Text_WU_Credit_StepOnePhoneInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Call Western Union at 1-844-622-1229. Have all of your payment information ready, including the following:";
        }

        /// <summary>
        /// Same wording as the cash group's ThingsToKnow_2_4, but a separate member. Editing one
        /// leaves the other unchanged.
        /// </summary>
        public static string Text_WU_Credit_StepTwoPhoneInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your name as it appears on your GM Financial account";
        }

        public static string Text_WU_Credit_StepThreePhoneInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your billing address";
        }

        /// <summary>
        /// The "3 or 4 digit" wording is only display text. No getter in this class checks a card
        /// number or code length.
        /// </summary>
        public static string Text_WU_Credit_StepFourPhoneInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "A valid credit card number, including the 3 or 4 digit security code";
        }

        /// <summary>
        /// Same text as the cash group's ThingsToKnow_Header. It is already upper case in the
        /// literal, so no ToUpper call is needed here, unlike Text_FrequencyYearly.
        /// </summary>
        public static string Text_WU_Credit_ThingsToKnow_Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "THINGS TO KNOW";
        }

        /// <summary>
        /// Same sentence as the cash group's ThingsToKnow_1, held in its own member. The 9pm
        /// cut-off is text only, and nothing in this class compares times against it.
        /// </summary>
        public static string Text_WU_Credit_ThingsToKnow_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payments made before 9pm local time are typically posted to your account the same day.";
        }

        public static string Text_WU_Credit_ThingsToKnow_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Western Union will send you payment confirmation along with their payment receipt.";
        }

        /// <summary>
        /// Third and last entry of the WU credit things-to-know list, which the header member above
        /// introduces.
        /// </summary>
        public static string Text_WU_Credit_ThingsToKnow_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Transaction fees will apply by Western Union";
        }

        /// <summary>
        /// Opens the cash group's six-step sequence, StepOne to StepSix Instructions. That is one
        /// step more than the WU online sequence, so a layout reused for both has to allow for the
        /// extra step.
        /// </summary>
        public static string Text_Moneygram_Cash_StepOneInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Follow these instructions to make a Credit Card payment through Moneygram Express Pay. This will open the Moneygram website. Be prepared to enter your payment details online so you'll be ready when you arrive at an agent location.";
        }

        /// <summary>
        /// Second cash step. It has the same shape as the WU online step two, with only the service
        /// wording changed.
        /// </summary>
        public static string Text_Moneygram_Cash_StepTwoInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Find a location using the Moneygram website or mobile app.";
        }

        public static string Text_Moneygram_Cash_StepThreeInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Once you've located an agent, follow the app or web instructions to begin your transaction.";
        }

        public static string Text_Moneygram_Cash_StepFourInstructions
        {
            // Close to the WU online step four, but a separate literal with a different closing
            // sentence. A wording change made to one has to be made to the other by hand.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Enter your name as is appears on your account, along with all other required payment details. Fill in your contact information.";
        }

        public static string Text_Moneygram_Cash_StepFiveInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "At the location, hand over your receipt and payment for the amount due. You will receive a receipt verifying your payment.";
        }

        /// <summary>
        /// Final cash step. It holds two sentences in one string, so the notification choice and
        /// the tracking instructions display as one step.
        /// </summary>
        public static string Text_Moneygram_Cash_StepSixInstructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "You can choose to receive a notification by email or text with your tracking number. You can track the status from the Moneygram website or mobile apps by entering your tracking number or your Moneygram enrollment account information.";
        }

        public static string Text_Moneygram_Cash_ThingsToKnow_Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "THINGS TO KNOW";
        }

        /// <summary>
        /// Identical to the WU credit ThingsToKnow_1 string, kept as a separate member.
        /// </summary>
        public static string Text_Moneygram_Cash_ThingsToKnow_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payments made before 9pm local time are typically posted to your account the same day.";
        }

        /// <summary>
        /// Ends with a colon and introduces the five sub-items ThingsToKnow_2_1 to _2_5. The _2_n
        /// suffix marks those items as children of entry 2, not as new top-level entries.
        /// </summary>
        public static string Text_Moneygram_Cash_ThingsToKnow_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "You will need to provide the following information at an agent location to complete this transaction:";
        }

        /// <summary>
        /// First of the five sub-items under ThingsToKnow_2. Each is a short noun phrase with no
        /// closing punctuation, suited to a bulleted list.
        /// </summary>
        public static string Text_Moneygram_Cash_ThingsToKnow_2_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Cash or Debit Card";
        }

        public static string Text_Moneygram_Cash_ThingsToKnow_2_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Method of Identification";
        }

        public static string Text_Moneygram_Cash_ThingsToKnow_2_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Barcode or Tracking Number";
        }

        /// <summary>
        /// Same text as the WU credit StepTwoPhoneInstructions, held as its own member.
        /// </summary>
        public static string Text_Moneygram_Cash_ThingsToKnow_2_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your name as it appears on your GM Financial account";
        }

        public static string Text_Moneygram_Cash_ThingsToKnow_2_5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "GM Financial Account Number";
        }

        /// <summary>
        /// Names a time zone as the basis for payment time. This is text shown to the user; no
        /// getter here converts or compares times.
        /// </summary>
        public static string Text_Moneygram_Cash_ThingsToKnow_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "The time of day payment is made at Moneygram is based on the Eastern Standard Time Zone.";
        }

        #endregion WelcomeFrag

        #region AutoPayFrag

        /// <summary>
        /// Returns the same word as Text_PlanIDHeading. Changing this label does not change that
        /// heading.
        /// </summary>
        public static string Text_AutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "AutoPay";
        }

        public static string Text_SetUpAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Set Up AutoPay";
        }

        /// <summary>
        /// Same text as Dashboard_ManageAutoPay. The two members are independent, so an edit to one
        /// does not reach the other.
        /// </summary>
        public static string Text_ManageAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Manage AutoPay";
        }

        public static string Text_PaymentMethods
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment Methods";
        }

        public static string Text_SavedPaymentMethods
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Saved Payment Methods";
        }

        public static string Text_AddAPaymentMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Add A Payment Method";
        }

        public static string Text_PaymentSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment Schedule";
        }

        /// <summary>
        /// Body text for the empty state that Text_PayTab_EmptyStateHeader titles. The pair is
        /// meant to be shown together.
        /// </summary>
        public static string Text_PayTab_EmptyStateMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "AutoPay is the easiest way to manage payments and get there on time. Automatically deduct payments and spend less time thinking of what's due and when.";
        }

        public static string Text_PayTab_EmptyStateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Manage Payments with AutoPay";
        }

        /// <summary>
        /// The two literals join into one string that ends in "on " with a trailing space. A date
        /// appended straight after it is separated by exactly one space; trimming the literal would
        /// glue "on" to the date.
        /// </summary>
        public static string Text_PayTab_ContractPaidInFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "This contract was paid in full " +
                         "on ";
        }

        public static string Text_PlanIDHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "AutoPay";
        }

        /// <summary>
        /// Composite format with one placeholder. For example, string.Format(Text_PlanCreateDate,
        /// x) returns "Setup on " followed by x. The + joins two literals into the same text as a
        /// single literal would give.
        /// </summary>
        public static string Text_PlanCreateDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Setup on " + "{0}";
        }

        /// <summary>
        /// The padding is plain spaces inside the literal, not an alignment component such as
        /// {0,20}. Changing the label length therefore moves where {0} lands relative to
        /// Text_PlanEndDate when the two are shown one above the other.
        /// </summary>
        public static string Text_PlanStartDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "First Payment" +
                            "              " + "{0}"; // The spacing in between First Payment and { 0 } is intended
        }

        /// <summary>
        /// Upper-case field header, separate from the title-case Text_PlanStartDate line, so the
        /// header and the formatted line can be edited independently.
        /// </summary>
        public static string Text_PlanStartDateFieldHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "PLAN START DATE";
        }

        /// <summary>
        /// Counterpart to Text_PlanStartDate with its own run of spaces. If one padding changes,
        /// the other needs the same review.
        /// </summary>
        public static string Text_PlanEndDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Final Payment" +
                        "             " + "{0}"; // The spacing in between Final Payment and { 0 } is intended
        }

        public static string Text_PlanEndDateFieldHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "PLAN END DATE";
        }

        /// <summary>
        /// Label for the next scheduled AutoPay withdrawal. Text_PaymentDueAutoPay is the due-date
        /// label that pairs with it.
        /// </summary>
        public static string Text_ScheduledPaymentAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Next Payment";
        }

        public static string Text_PaymentDueAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Due Date";
        }

        public static string Text_PaymentFrequency
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment Frequency";
        }

        /// <summary>
        /// Returns the same word as Text_Frequency. The two are separate members, so either can
        /// change alone.
        /// </summary>
        public static string Text_PaymentFrequencyHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Frequency";
        }

        /// <summary>
        /// Note text only. No getter in this class enforces who the primary contact is.
        /// </summary>
        public static string Text_NameSSNNote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Note that the primary contact must be the one registered with this app and is not transferable.";
        }

        /// <summary>
        /// Upper case is written into the literal, so the button text does not depend on any
        /// runtime casing.
        /// </summary>
        public static string Text_AddNewAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "ADD NEW ACCOUNT";
        }

        #endregion AutoPayFrag

        #endregion PaymentMethods

        #region SettingsFrag

        /// <summary>
        /// Returns the short label "Settings", whatever the member name suggests; callers get
        /// exactly this text.
        /// </summary>
        public static string Text_AccountSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Settings";
        }

        public static string Text_ContactInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Contact Info";
        }

        public static string Text_PaperlessBilling
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Paperless Billing";
        }

        /// <summary>
        /// Full sentence shown in place of the paperless option. Text_PaperlessBilling stays the
        /// short label for when the option is offered.
        /// </summary>
        public static string Text_PaperlessBillingUnavailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Paperless Billing is not available at this time. Please contact us for more information.";
        }

        public static string Text_NotificationAndAlerts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Notifications and Alerts";
        }

        /// <summary>
        /// Label used with Text_RemoveSmsConfirmation. Text_RemoveSMSLabel is a similar label
        /// without the "(Text)" wording.
        /// </summary>
        public static string Text_RemoveSmsConfirmationLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Remove SMS(Text) Notifications";
        }

        /// <summary>
        /// The two literals join to exactly the same text that Text_RemoveSMSInfo returns as one
        /// literal. Both members exist independently.
        /// </summary>
        public static string Text_RemoveSmsConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Are you sure you want to remove this SMS " +
                   "notification consent";
        }

        /// <summary>
        /// Settings entry label for multi-factor authentication. It stands on its own, with no
        /// paired message string.
        /// </summary>
        public static string Text_MfaAuthentication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Multi-factor Authentication";
        }

        public static string Text_RemoveSMSLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Remove SMS Notifications";
        }

        public static string Text_RemoveSMSInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Are you sure you want to remove this SMS notification consent";
        }

        public static string Text_PrivacyAndLegal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Privacy and Legal";
        }

        public static string Text_DataSharingPermissions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Data Sharing Permissions";
        }

        /// <summary>
        /// The upper-case second sentence is written that way in the literal. Nothing here calls
        /// ToUpper on it.
        /// </summary>
        public static string Text_DataSharingDisclaimer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "We do not employ third parties in our marketing efforts to solicit any mobile purchase or consumer products. NEVER SHARE OR SELL YOUR MOBILE OPT-IN INFORMATION.";
        }

        public static string Text_DataSharingLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Notification and message records.";
        }

        /// <summary>
        /// Link label that sits beside Text_ViewTermsAndConditions in the privacy and legal
        /// section.
        /// </summary>
        public static string Text_ViewPrivacyAndSecurityInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "View Privacy and Security Information";
        }

        public static string Text_ViewTermsAndConditions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "View Terms and Conditions";
        }

        /// <summary>
        /// Returns "Delete User ID", whatever the member name suggests. Text_DeleteProfileInfo is
        /// the confirmation message that goes with it.
        /// </summary>
        public static string Text_DeleteOnlineProfile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Delete User ID";
        }

        /// <summary>
        /// Four literals join into one message. The spaces at the piece boundaries matter: the
        /// third piece starts with a space after "User ID?" and ends with one before "to create",
        /// so removing either would run words together.
        /// </summary>
        public static string Text_DeleteProfileInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Are you sure you want to delete this " +
                   "User ID?" +
                   " This will permanently remove your User ID. You will not be able to undo this change and will have " +
                   "to create a new User ID.";
        }

        /// <summary>
        /// Upper-case header form of Text_PaymentFrequency, used as a field caption rather than a
        /// label.
        /// </summary>
        public static string Text_PaymentFrequencyFieldHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "PAYMENT FREQUENCY";
        }

        /// <summary>
        /// The text is about when a schedule change takes effect, not about a final payment. It
        /// sits with the frequency strings.
        /// </summary>
        public static string Text_FinalPaymentReminder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Change will be effective beginning with your next planned date.";
        }

        public static string Text_FrequencyMonthly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "On the Day of the Month";
        }

        /// <summary>
        /// Unlike its siblings, this text is upper-cased at run time. Each read calls ToUpper with
        /// the current culture's casing rules and returns "ON THE DAY", because the getter is not
        /// inlined and the expression is not a constant.
        /// </summary>
        public static string Text_FrequencyYearly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "On the Day".ToUpper();
        }

        public static string Text_FrequencyWeekly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "On a Day of the Week";
        }

        /// <summary>
        /// Frequency choice for the two-week cycle. Text_ScheduledPaymentBiWeekly is the matching
        /// schedule line.
        /// </summary>
        public static string Text_FrequencyBiWeekly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "On a Day of the Two-Week Cycle";
        }

        /// <summary>
        /// Ends with "the" and no trailing space. A line such as "Bi-Weekly on the 2nd" needs a
        /// space, the number and a suffix from the Text_Ordinal members added after it.
        /// </summary>
        public static string Text_ScheduledPaymentBiWeekly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Bi-Weekly on the";
        }

        public static string Text_ScheduledPaymentWeekly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Weekly on the";
        }

        /// <summary>
        /// Same shape as the weekly and bi-weekly lines. For example, "Monthly on the" + " " + "15"
        /// + Text_Ordinal_Th gives "Monthly on the 15th".
        /// </summary>
        public static string Text_ScheduledPaymentMonthly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Monthly on the";
        }

        public static string Text_Frequency
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Frequency";
        }

        /// <summary>
        /// Lead-in heading shown before the chosen frequency text. It has no placeholder, so the
        /// frequency is displayed beside it rather than inserted into it.
        /// </summary>
        public static string Text_Frequency_Heading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your payments will now occur";
        }

        /// <summary>
        /// Nothing in this class picks a suffix. In English, 2 and 22 take "nd" (as in "22nd"),
        /// while 12 takes "th" instead.
        /// </summary>
        public static string Text_Ordinal_Nd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "nd";
        }

        /// <summary>
        /// Used for 3, 23 and 33, as in "23rd". The number 13 takes Text_Ordinal_Th instead.
        /// </summary>
        public static string Text_Ordinal_Rd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "rd";
        }

        /// <summary>
        /// Used for 1, 21 and 31, as in "31st". The number 11 takes Text_Ordinal_Th instead.
        /// </summary>
        public static string Text_Ordinal_St
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "st";
        }

        /// <summary>
        /// Default suffix for every number not covered above, including 11, 12 and 13. For example,
        /// 13 + Text_Ordinal_Th gives "13th".
        /// </summary>
        public static string Text_Ordinal_Th
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "th";
        }

        #endregion SettingsFrag

        #region Payment Schedule

        /// <summary>
        /// The single placeholder sits mid-sentence. string.Format with one argument fills the
        /// start value, while a format call with no arguments would throw FormatException because
        /// {0} has nothing to refer to.
        /// </summary>
        public static string Text_AutoPaySubmittedConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your automatic payment has been successfully set up for payment starting on {0} on your day of choice.";
        }

        /// <summary>
        /// Edit confirmation without a placeholder. Unlike the submit confirmation above, it does
        /// not mention a start value.
        /// </summary>
        public static string Text_AutoPayEditedConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your AutoPay has been successfully updated.";
        }

        public static string Text_Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Amount";
        }

        #endregion

        #region Offers

        public static string Text_GoPaperless
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Go Paperless";
        }

        /// <summary>
        /// The \n splits the text into two display lines. The first line keeps a trailing space and
        /// the second a leading one, because the spaces around \n are part of the literal.
        /// </summary>
        public static string Text_ReduceClutter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Reduce clutter and receive payment \n reminders on your AlteDex portal.";
        }
        #endregion

        #region Update

        public static string Text_Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Address";
        }

        public static string Text_Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Phone";
        }

        public static string Text_PhoneNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Phone Number";
        }

        /// <summary>
        /// Label for the option that applies an update to every account under the user ID. It is
        /// text only and has no bearing on how updates are applied.
        /// </summary>
        public static string Text_ApplyChangesToAccounts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Apply changed to all associated accounts under this user ID.";
        }

        /// <summary>
        /// One of three picker prompts (state, province, country), each its own member so each
        /// picker can show its own prompt.
        /// </summary>
        public static string Text_SelectState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Select State";
        }

        public static string Text_SelectProvince
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Select Province";
        }

        public static string Text_SelectCountry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Select Country";
        }

        /// <summary>
        /// Field label only; the last-four format is not checked anywhere in this class.
        /// </summary>
        public static string Text_Last4SSN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Last 4 of Social Security Number";
        }

        public static string Text_CurrentPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Current Password";
        }

        public static string Text_NewPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "New Password";
        }

        public static string Text_ConfirmPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Confirm Password";
        }

        /// <summary>
        /// Describes a password rule in words. No getter here validates a password, so a change to
        /// the real rule needs this text updated by hand.
        /// </summary>
        public static string Text_PasswordRequirements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Passwords should be between 8 to 15 characters and should contain at least one lowercase letter, one uppercase letter, one number and one of the following characters: ! $ # %";
        }
        #endregion

        #region Notification Preferences

        public static string Text_NotificationsAndAlertsHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Which notifications would you like?";
        }
        /// <summary>
        /// Introductory line for the notification choices, shown under
        /// Text_NotificationsAndAlertsHeader.
        /// </summary>
        public static string Text_AllNotifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "We'll send the select message(s) to the contact numbers or email addresses on your account.";
        }

        public static string Text_PaymentNotifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment Notifications";
        }

        /// <summary>
        /// The 2-day lead time is only text. Nothing in this class ties it to when reminders are
        /// actually sent, so it has to be edited by hand if that timing changes.
        /// </summary>
        public static string Text_PaymentNotificationsSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Next reminder is sent 2 days before payment.";
        }

        public static string Text_PaymentDisclaimerText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "We only send payment notifications when you are enrolled in AutoPay or for your AlteDex account.";
        }

        public static string Text_LatePaymentNotifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Late Payment Notifications";
        }

        /// <summary>
        /// Two figures, 5 days and 29 days, are written into the text. As with the payment reminder
        /// line, they are not read from any setting here.
        /// </summary>
        public static string Text_LatePaymentNotificationsSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Next reminder is sent 5 days after a missed payment and recurs every 29 days.";
        }

        /// <summary>
        /// Although its name groups it with late payments, the text describes an AutoPay welcome
        /// message.
        /// </summary>
        public static string Text_LatePaymentDisclaimerText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Sign up to AutoPay and receive a welcome message when setup is completed.";
        }

        public static string Text_OffersNotifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Extra Offers";
        }

        /// <summary>
        /// Sub-text for the Extra Offers choice. Text_OffersNotifications holds the matching label.
        /// </summary>
        public static string Text_OffersNotificationsSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Sent only once or a few times a year to highlight additional offers from GM Financial.";
        }

        public static string Text_AccountNotifications
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Account Notifications";
        }

        /// <summary>
        /// Pairs with Text_AccountNotifications as its sub-text, while Text_AccountDisclaimerText
        /// gives the examples.
        /// </summary>
        public static string Text_AccountNotificationsSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Sent only as needed, by your request, or to alert of major changes to your account.";
        }

        public static string Text_AccountDisclaimerText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Examples include statement or update request and sequity breach notifications.";
        }

        /// <summary>
        /// Prompt for when an email address is needed before messages can be received.
        /// Text_UpdatePhoneSubscriptionWarning is the phone counterpart.
        /// </summary>
        public static string Text_UpdateEmailSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Please update your email in Login Information before you can receive messages";
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Button caption. Together with Text_SignIn it makes up the Buttons region.
        /// </summary>
        public static string Text_Dismiss
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Dismiss";
        }

        public static string Text_SignIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Sign In";
        }

        #endregion Buttons

        /// <summary>
        /// Title for the fingerprint prompt. Text_TouchSensor supplies its instruction line.
        /// </summary>
        public static string Text_ConfirmFingerprint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Confirm Fingerprint";
        }

        public static string Text_TouchSensor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Place a finger on the touch sensor to log in quickly the next time";
        }

        /// <summary>
        /// Three sentences in one literal, so the whole privacy statement displays as a single
        /// block.
        /// </summary>
        public static string Text_PrivacySecurityUniqueIdentifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "The mobile app stores a unique identifier in your phone. This unique identifier is used to authenticate your authorization to make payments on your GM Financial account. This unique identifier is not used to personally identify or track a mobile user.";
        }

        /// <summary>
        /// Phone counterpart of Text_UpdateEmailSubText, shown when text messages cannot be sent.
        /// </summary>
        public static string Text_UpdatePhoneSubscriptionWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Please update your phone to receive text messages.";
        }

        #region WelraRa Chat

        /// <summary>
        /// Title of the clear-history confirmation. Its message is
        /// Text_WelraRa_ConfirmClearHistory_Message.
        /// </summary>
        public static string Text_WelraRa_ConfirmClearHistory_Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Start a new chat?";
        }

        public static string Text_WelraRa_ConfirmClearHistory_Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "This will permanently remove your current chat history.";
        }

        /// <summary>
        /// Title of the resolved-conversation prompt. Its message is
        /// Text_WelraRa_ConfirmResolved_Message.
        /// </summary>
        public static string Text_WelraRa_ConfirmResolved_Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Need help again?";
        }

        public static string Text_WelraRa_ConfirmResolved_Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "You'll enter a new queue, but a representative will still have your history.";
        }

        /// <summary>
        /// The message for this title is word for word the same as
        /// Text_WelraRa_ConfirmResolved_Message. Each pair can still be changed on its own.
        /// </summary>
        public static string Text_WelraRa_ConfirmUrgent_Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Is this urgent?";
        }

        public static string Text_WelraRa_ConfirmUrgent_Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "You'll enter a new queue, but a representative will still have your history.";
        }

        /// <summary>
        /// Title of the chat start-up error. Text_WelraRa_InitializeError_Message is its body.
        /// </summary>
        public static string Text_WelraRa_InitializeError_Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Service Unavailable";
        }

        public static string Text_WelraRa_InitializeError_Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Your chat cannot be created right now, please try again later.";
        }
        #endregion //WelraRa

        #region Account Summary

        /// <summary>
        /// First of the account link labels in the Account Summary region. Each link is its own
        /// member, so reordering them does not depend on this class.
        /// </summary>
        public static string AccountLinks_SafetyRecall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Safety Recalls";
        }

        public static string AccountLinks_MyDealership
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "My Dealership";
        }

        public static string AccountLinks_PayoffAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payoff Amount";
        }

        public static string AccountLinks_PurchaseQuote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Purchase Quote";
        }

        public static string AccountLinks_PaymentHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment History";
        }

        public static string AccountLinks_Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Statements";
        }

        public static string AccountLinks_AccountDetails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Account Details";
        }

        /// <summary>
        /// A separate label from AccountLinks_AccountDetails, so each of the two details screens
        /// can carry its own link text.
        /// </summary>
        public static string AccountLinks_VehicleAccountDetails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Auto Account Details";
        }

        public static string AccountLinks_Offers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Offers";
        }

        /// <summary>
        /// Same text as Text_ManageAutoPay, kept apart so the dashboard button can change alone.
        /// </summary>
        public static string Dashboard_ManageAutoPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Manage AutoPay";
        }

        public static string Dashboard_MakePayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Make Payment";
        }

        #endregion //Account Summary

        #region Dashboard

        /// <summary>
        /// One placeholder. For example, string.Format(Dashboard_AccountNumberFormat, "1234")
        /// returns "Account No. 1234".
        /// </summary>
        public static string Dashboard_AccountNumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Account No. {0}";
        }

        public static string Dashboard_DueDatePastDueFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Past Due Since {0}";
        }

        /// <summary>
        /// Two placeholders: {0} for the past-due date and {1} for the next due date. string.Format
        /// with only one argument throws FormatException because {1} has nothing to refer to.
        /// </summary>
        public static string Dashboard_DueDatePastDueNextPaymentFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Past Due Since {0} and Next Payment Due on {1}";
        }

        /// <summary>
        /// Same text as Dashboard_DueOnFormat. The two can change separately.
        /// </summary>
        public static string Dashboard_DueDateDueOnFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Due On {0}";
        }

        public static string Dashboard_LastPaymentPostFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Last Payment Posted {0}";
        }

        public static string Dashboard_DueOnFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Due On {0}";
        }

        public static string Dashboard_PendingPaymentDateOnFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Pending {0}";
        }

        /// <summary>
        /// Placeholder {0} takes the withdrawal date for an overdue payment scheduled under
        /// AutoPay.
        /// </summary>
        public static string Dashboard_AutoPayOnFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Overdue Payment Scheduled to be Withdraw on {0}";
        }

        /// <summary>
        /// Shown when payment data cannot be loaded. Dashboard_PaymentDetailsUnavailable is the
        /// loading-state text.
        /// </summary>
        public static string Dashboard_PaymentsUnavailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Payment information is currently unavailable. Please try again later.";
        }

        public static string Dashboard_PaymentDetailsUnavailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Retrieving Payment Information";
        }

        #endregion //Dashboard

        #region Password

        /// <summary>
        /// First of nine security questions, _1 through _9, each a separate member. Their numeric
        /// suffixes are the only ordering in this class.
        /// </summary>
        public static string Text_SecurityQuestions_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What is your mother's maiden name?";
        }

        public static string Text_SecurityQuestions_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What is the name of your first school?";
        }

        public static string Text_SecurityQuestions_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What is your oldest cousin's first name?";
        }

        public static string Text_SecurityQuestions_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What is the first name of your oldest niece or nephew?";
        }

        /// <summary>
        /// Close in meaning to Text_SecurityQuestions_8. Both are separate strings, so a list built
        /// from all nine shows both.
        /// </summary>
        public static string Text_SecurityQuestions_5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "In what city did your parents meet?";
        }

        public static string Text_SecurityQuestions_6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What was your first pet's name?";
        }

        public static string Text_SecurityQuestions_7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What was the model of your first automobile?";
        }

        public static string Text_SecurityQuestions_8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "In what city or town did your mother and father meet?";
        }

        /// <summary>
        /// Last of the nine numbered questions. A tenth would continue the _n naming.
        /// </summary>
        public static string Text_SecurityQuestions_9
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "What is the first name of the person who first kissed you?";
        }

        #endregion //Password

        #region Notification

        /// <summary>
        /// Button text in the Notification region, and the only member in that region.
        /// </summary>
        public static string Notification_Button_ConfirmAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => "Confirm Amounts";
        }

        #endregion Notification

    }
}
