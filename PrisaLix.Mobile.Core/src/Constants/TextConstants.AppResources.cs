/*
 * Exposes app text as static read-only string properties, each getter passing a fixed key to
 * AppSession.AppResources.GetString and returning the result unchanged. Nothing is cached: each
 * read does a fresh lookup through whatever object AppSession.AppResources holds at that moment.
 * The lookup uses the string literal inside the getter, not the property name. Renaming a property
 * leaves its key alone, while editing a literal changes which resource entry is read. Each getter
 * carries MethodImplOptions.NoInlining, so it stays a separate call rather than being folded into
 * its callers. AppSession.AppResources must be ready before any property here is read.
 */
using System.Text;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Models;

namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        /// <summary>
        /// The getter reads the key on each access. A caller that keeps the returned string holds
        /// the old text after AppSession.AppResources is replaced, while reading the property again
        /// picks up the new text.
        /// </summary>
        public static string Text_DoNotShowAgainMessage
        {
            // NoInlining tells the JIT to keep this getter as its own method call instead of
            // copying the lookup into each call site.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The literal is passed straight to GetString and its result is returned as is,
                // with no null check, trimming or fallback applied here.
                return AppSession.AppResources.GetString("Text_DoNotShowAgainMessage");
            }
        }
        /// <summary>
        /// The property has no setter and no backing field, so callers cannot assign it. Its value
        /// is whatever the resource lookup returns at the moment of the read.
        /// </summary>
        public static string Text_DocumentsAndForms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Two reads of this property can return different strings if
                // AppSession.AppResources is swapped between them, because nothing is stored
                // between calls.
                return AppSession.AppResources.GetString("Text_DocumentsAndForms");
            }
        }
        #region Documents

        /// <summary>
        /// The Documents region opened above runs to the end of the class. Besides the three
        /// fact-sheet keys, it also encloses payment, account, sign-in, statement and phone-payment
        /// text.
        /// </summary>
        public static string Text_Document_PaymentExtensionsFactSheet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: reading TextConstants.Text_Document_PaymentExtensionsFactSheet calls
                // AppSession.AppResources.GetString("Text_Document_PaymentExtensionsFactSheet")
                // and hands that return value back to the caller.
                return AppSession.AppResources.GetString("Text_Document_PaymentExtensionsFactSheet");
            }
        }
        /// <summary>
        /// This is a separate key from the neighbouring fact-sheet entries. Changing one resource
        /// entry does not affect the text the other getters return.
        /// </summary>
        public static string Text_Document_WheresMyTitleFactSheet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The key literal contains no apostrophe, and it must match the resource entry
                // exactly, since that literal is the only thing GetString receives.
                return AppSession.AppResources.GetString("Text_Document_WheresMyTitleFactSheet");
            }
        }
        /// <summary>
        /// This is the third fact-sheet getter and follows the same lookup as the two above it.
        /// </summary>
        public static string Text_Document_LeaseAssumptionFactSheet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Document_LeaseAssumptionFactSheet");
            }
        }
        /// <summary>
        /// It shares the region with the document keys but is resolved the same way; region
        /// placement has no effect on lookup.
        /// </summary>
        public static string Text_SelectPaymentAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectPaymentAmount");
            }
        }
        /// <summary>
        /// Text_TotalAmountDueHeading, Text_AmountDueHeading, Text_CurrentAmountDueHeading and
        /// Text_AmountDue are four distinct keys. Each can carry its own text, so choose the one
        /// that matches the resource entry intended for the screen.
        /// </summary>
        public static string Text_TotalAmountDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalAmountDueHeading");
            }
        }
        /// <summary>
        /// This getter reads only "Text_AmountDueHeading"; it does not fall back to the total or
        /// current amount keys if this entry is absent.
        /// </summary>
        public static string Text_AmountDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AmountDueHeading");
            }
        }
        /// <summary>
        /// This property has its own key, independent of Text_PrincipalAmountHeader and
        /// Text_PrincipalHeader further down.
        /// </summary>
        public static string Text_PrincipalOnlyHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrincipalOnlyHeading");
            }
        }
        /// <summary>
        /// Like its neighbours, the getter takes no arguments, so any values placed into the text
        /// must be added by the caller after the lookup.
        /// </summary>
        public static string Text_PaymentBreakdownHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentBreakdownHeading");
            }
        }
        /// <summary>
        /// Text_MonthlyDueHeading, Text_MonthlyPaymentHeading and Text_MonthlyPaymentHeader are
        /// three separate lookups despite similar names.
        /// </summary>
        public static string Text_MonthlyDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MonthlyDueHeading");
            }
        }
        /// <summary>
        /// The key is spelled identically to the property name here, as with each getter in this
        /// class. A search for the literal finds both the key and the property.
        /// </summary>
        public static string Text_TotalBalanceHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalBalanceHeading");
            }
        }
        /// <summary>
        /// Example: Text_TaxesDueHeading resolves through GetString("Text_TaxesDueHeading"), while
        /// Text_TaxesHeader below uses its own key "Text_TaxesHeader".
        /// </summary>
        public static string Text_TaxesDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TaxesDueHeading");
            }
        }
        /// <summary>
        /// The brace indentation on the next line does not change the property; the getter behaves
        /// like the others. Its key is distinct from Text_LateFeesDue and Text_LateFeeHeader.
        /// </summary>
        public static string Text_LateFeesDueHeading
      {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LateFeesDueHeading");
            }
        }
        /// <summary>
        /// Text_OtherFeesDueHeading and Text_MiscFeesDue read different keys. Editing one entry
        /// leaves the other's text as it was.
        /// </summary>
        public static string Text_OtherFeesDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OtherFeesDueHeading");
            }
        }
        /// <summary>
        /// Text_TotalDue, Text_TotalDueOnAccount and Text_TotalDueHeading-style keys are looked up
        /// separately. This getter only ever requests "Text_TotalDue".
        /// </summary>
        public static string Text_TotalDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalDue");
            }
        }
        /// <summary>
        /// The result is a plain string, with no tie to any schedule data; it is only the text
        /// stored under this key.
        /// </summary>
        public static string Text_ScheduledPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ScheduledPayment");
            }
        }
        /// <summary>
        /// The key follows the same lookup path as the payment-amount headings around it.
        /// </summary>
        public static string Text_OtherAmountHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OtherAmountHeading");
            }
        }
        /// <summary>
        /// This getter is paired with Text_MonthlyPaymentHeader below. The two differ only in the
        /// Heading/Header suffix, and each reads its own entry.
        /// </summary>
        public static string Text_MonthlyPaymentHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MonthlyPaymentHeading");
            }
        }
        /// <summary>
        /// Because the suffix is part of the key, swapping Heading and Header in a caller silently
        /// shows the other entry's text rather than failing.
        /// </summary>
        public static string Text_MonthlyPaymentHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MonthlyPaymentHeader");
            }
        }
        /// <summary>
        /// This is independent of Text_PastDuePayment further down; both are resolved on demand
        /// with no shared state.
        /// </summary>
        public static string Text_PastDueAmountHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PastDueAmountHeading");
            }
        }
        /// <summary>
        /// This is the fourth amount-due variant; see the note on Text_TotalAmountDueHeading for
        /// how the keys relate.
        /// </summary>
        public static string Text_CurrentAmountDueHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_CurrentAmountDueHeading");
            }
        }
        /// <summary>
        /// This getter is separate from Text_PaymentDate, Text_PaymentDateHeader and
        /// Text_ConfirmationPaymentDateHeader, which are three further keys for date labels.
        /// </summary>
        public static string Text_PaymentDueDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentDueDateHeader");
            }
        }
        /// <summary>
        /// It returns only the label text; the account number itself is not read or formatted here.
        /// </summary>
        public static string Text_AccountNumberHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountNumberHeader");
            }
        }
        /// <summary>
        /// The getter has no parameters and no side effects apart from the GetString call it makes.
        /// </summary>
        public static string Text_AccountOpenedHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountOpenedHeader");
            }
        }
        /// <summary>
        /// Repeated reads repeat the lookup, so a caller that binds this in a tight loop pays the
        /// GetString cost each time.
        /// </summary>
        public static string Text_AmountFinancedHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AmountFinancedHeader");
            }
        }
        /// <summary>
        /// The key is resolved like the others; any text changes belong in the resource entry, not
        /// in this getter.
        /// </summary>
        public static string Text_RecallInformationHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RecallInformationHeader");
            }
        }
        /// <summary>
        /// The key literal is spelled "Principle" here, and it must stay matched character for
        /// character with the resource entry. Changing the spelling on one side only would make
        /// GetString look up a different key.
        /// </summary>
        public static string Text_CurrentPrincipleBalanceHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_CurrentPrincipleBalanceHeader");
            }
        }

     
        /// <summary>
        /// This key uses the "Principal" spelling, unlike the key above. Each literal is matched
        /// exactly as written.
        /// </summary>
        public static string Text_BeginningPrincipalBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_BeginningPrincipalBalance");
            }
        }
      
        /// <summary>
        /// This is a separate key from Text_AprHeader; the two labels can hold different text.
        /// </summary>
        public static string Text_InterestRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_InterestRate");
            }
        }
        /// <summary>
        /// This key has no Heading/Header suffix, and it is distinct from Text_LateFeesDueHeading
        /// above and Text_LateFeeHeader below.
        /// </summary>
        public static string Text_LateFeesDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LateFeesDue");
            }
        }
        /// <summary>
        /// It is looked up independently of Text_OtherFeesDueHeading; see the note there.
        /// </summary>
        public static string Text_MiscFeesDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MiscFeesDue");
            }
        }
        /// <summary>
        /// Example: Text_TotalInterestDue requests "Text_TotalInterestDue", while
        /// Text_InterestHeader and Text_InterestRate request their own keys.
        /// </summary>
        public static string Text_TotalInterestDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalInterestDue");
            }
        }
        /// <summary>
        /// This is a separate entry from the principal headings above; only this literal is looked
        /// up.
        /// </summary>
        public static string Text_TotalPrincipalDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalPrincipalDue");
            }
        }
        /// <summary>
        /// This is one of several total-due keys and reads only its own entry.
        /// </summary>
        public static string Text_TotalDueOnAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalDueOnAccount");
            }
        }
      
        /// <summary>
        /// Text_ContractDate and Text_LeaseAgreementDate are separate keys, so callers choose
        /// between them; the getters make no choice themselves.
        /// </summary>
        public static string Text_ContractDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ContractDate");
            }
        }
        /// <summary>
        /// The getter returns only label text and has no knowledge of any agreement date value.
        /// </summary>
        public static string Text_LeaseAgreementDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LeaseAgreementDate");
            }
        }
        /// <summary>
        /// This is distinct from Text_LeaseTermHeader below and Text_LoanTermMonths near the end of
        /// the class.
        /// </summary>
        public static string Text_LoanTermHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LoanTermHeader");
            }
        }
        /// <summary>
        /// It pairs with Text_LoanTermHeader above; each key resolves on its own.
        /// </summary>
        public static string Text_LeaseTermHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LeaseTermHeader");
            }
        }
        /// <summary>
        /// This getter follows the same single-call pattern as its neighbours.
        /// </summary>
        public static string Text_MaturityDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MaturityDateHeader");
            }
        }
        /// <summary>
        /// It is resolved separately from Text_InterestRate, so the two can be edited independently
        /// in the resources.
        /// </summary>
        public static string Text_AprHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AprHeader");
            }
        }
        /// <summary>
        /// Text_PaymentsRemaining near the end of the class is a different key without the Header
        /// suffix.
        /// </summary>
        public static string Text_PaymentsRemainingHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentsRemainingHeader");
            }
        }
       
        /// <summary>
        /// Like every getter here, this holds no reference to account data, only the key literal.
        /// </summary>
        public static string Text_InterestPaidLastYearHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_InterestPaidLastYearHeader");
            }
        }
        /// <summary>
        /// This is one of six mileage-related keys from here to Text_TotalAllowedMilesHeader, each
        /// looked up separately.
        /// </summary>
        public static string Text_ContractMilesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ContractMilesHeader");
            }
        }
        /// <summary>
        /// Only the label is fetched; this getter never reads or validates a VIN value.
        /// </summary>
        public static string Text_VinHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_VinHeader");
            }
        }
        /// <summary>
        /// This is a separate entry from the contract, prepaid, extended and total mileage labels
        /// around it.
        /// </summary>
        public static string Text_OriginalMilesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OriginalMilesHeader");
            }
        }
        public static string Text_PrepaidMilesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrepaidMilesHeader");
            }
        }
        /// <summary>
        /// This follows the same lookup as the other mileage headers.
        /// </summary>
        public static string Text_ExtendedMilesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ExtendedMilesHeader");
            }
        }
        /// <summary>
        /// The getter does no arithmetic; any total shown with this label is computed elsewhere.
        /// </summary>
        public static string Text_TotalAllowedMilesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalAllowedMilesHeader");
            }
        }
        /// <summary>
        /// This is distinct from the other date headers in this class, each with its own key.
        /// </summary>
        public static string Text_LastPaymentDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LastPaymentDateHeader");
            }
        }
        /// <summary>
        /// Text_PaymentMethod and Text_PaymentMethodHeader are two different keys.
        /// </summary>
        public static string Text_PaymentMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentMethod");
            }
        }  
        /// <summary>
        /// Text_SelectRefundMethodHeader, Text_SelectRefundMethodCopy and
        /// Text_ConfirmRefundMethodCopy are three separate entries, each requested on its own.
        /// </summary>
        public static string Text_SelectRefundMethodHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectRefundMethodHeader");
            }
        }
      
        /// <summary>
        /// The blank and trailing-space lines around this getter have no effect on it.
        /// </summary>
        public static string Text_SelectRefundMethodCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectRefundMethodCopy");
            }
        }      
        /// <summary>
        /// This resolves only "Text_ConfirmRefundMethodCopy" and is not derived from the
        /// select-refund text above.
        /// </summary>
        public static string Text_ConfirmRefundMethodCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmRefundMethodCopy");
            }
        }
        /// <summary>
        /// This is the Header counterpart of Text_PaymentMethod above; each reads its own entry.
        /// </summary>
        public static string Text_PaymentMethodHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentMethodHeader");
            }
        }
        /// <summary>
        /// It has no suffix, unlike Text_PaymentDateHeader on the next property; the two keys
        /// differ only by "Header".
        /// </summary>
        public static string Text_PaymentDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentDate");
            }
        }
        public static string Text_PaymentDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentDateHeader");
            }
        }
        /// <summary>
        /// This is a label-only lookup like the others, with no payment type value involved.
        /// </summary>
        public static string Text_PaymentTypeHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentTypeHeader");
            }
        }
        /// <summary>
        /// Text_RegularAmountHeader and Text_PrincipalAmountHeader below are sibling keys with
        /// independent text.
        /// </summary>
        public static string Text_RegularAmountHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RegularAmountHeader");
            }
        }
        public static string Text_PrincipalAmountHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrincipalAmountHeader");
            }
        }
        /// <summary>
        /// This is separate from Text_TotalPaidHeader and Text_ConfirmationAmountPaidHeader, which
        /// read their own keys.
        /// </summary>
        public static string Text_TotalAmountPaidHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalAmountPaidHeader");
            }
        }
        /// <summary>
        /// Text_EnteredDateHeader, Text_ScheduledDateHeader and Text_ProcessedDateHeader are three
        /// separate date-label keys.
        /// </summary>
        public static string Text_EnteredDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_EnteredDateHeader");
            }
        }
        public static string Text_ScheduledDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ScheduledDateHeader");
            }
        }
        public static string Text_ProcessedDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ProcessedDateHeader");
            }
        }
        /// <summary>
        /// It is distinct from Text_AmountToPayHeader and Text_AmountToPayFieldHeader further down.
        /// </summary>
        public static string Text_PaymentAmountHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentAmountHeader");
            }
        }
        public static string Text_TotalPaidHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TotalPaidHeader");
            }
        }
        /// <summary>
        /// Text_PrincipalHeader, Text_InterestHeader, Text_TaxesHeader and the fee headers that
        /// follow each read a different key.
        /// </summary>
        public static string Text_PrincipalHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrincipalHeader");
            }
        }
        public static string Text_InterestHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_InterestHeader");
            }
        }
        public static string Text_TaxesHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TaxesHeader");
            }
        }
        /// <summary>
        /// Text_ProcessingFeeHeader, Text_FeeHeader, Text_LateFeeHeader and Text_FeeAmountHeader
        /// are four separate lookups.
        /// </summary>
        public static string Text_ProcessingFeeHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ProcessingFeeHeader");
            }
        }
        public static string Text_FeeHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_FeeHeader");
            }
        }
        public static string Text_LateFeeHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LateFeeHeader");
            }
        }
        /// <summary>
        /// This getter is paired with Text_RemainingBalanceHeading just below; the Header and
        /// Heading suffixes select different entries.
        /// </summary>
        public static string Text_RemainingBalanceHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RemainingBalanceHeader");
            }
        }
        /// <summary>
        /// It reads "Text_RemainingBalanceHeading" only, never the Header variant above.
        /// </summary>
        public static string Text_RemainingBalanceHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RemainingBalanceHeading");
            }
        }
        public static string Text_FeeAmountHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_FeeAmountHeader");
            }
        }
        /// <summary>
        /// The getter returns the column label only; the payment status words come from
        /// Text_PaymentStatus_Pending and Text_PaymentStatus_Processed.
        /// </summary>
        public static string Text_StatusHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_StatusHeader");
            }
        }

        /// <summary>
        /// Underscores in this key separate words the same way they do in the property name, and
        /// the literal must keep them to match the entry.
        /// </summary>
        public static string Text_Principal_Balance_Payoff_Disclaimer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Principal_Balance_Payoff_Disclaimer");
            }
        }
        /// <summary>
        /// Text_EmailHeader and Text_NotificationEmailLabel are separate keys even though both
        /// concern email.
        /// </summary>
        public static string Text_EmailHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_EmailHeader");
            }
        }
        public static string Text_NotificationEmailLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_NotificationEmailLabel");
            }
        }
        /// <summary>
        /// Text_TextHeader and Text_PushHeader are resolved like Text_EmailHeader, each from its
        /// own entry.
        /// </summary>
        public static string Text_TextHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TextHeader");
            }
        }
        public static string Text_PushHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PushHeader");
            }
        }
        /// <summary>
        /// Only the label text is fetched; no password value passes through this class.
        /// </summary>
        public static string Text_Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Password");
            }
        }
        public static string Text_ManageMyAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ManageMyAccount");
            }
        }
        /// <summary>
        /// The getter is a plain lookup with no email data involved.
        /// </summary>
        public static string Text_EmailChangeInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_EmailChangeInfo");
            }
        }
        /// <summary>
        /// This is the phone counterpart of Text_NotificationEmailLabel, with its own key.
        /// </summary>
        public static string Text_NotificationPhoneLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_NotificationPhoneLabel");
            }
        }
        /// <summary>
        /// Text_CheckboxTerms, Text_MakePaymentCheckboxTerms and Text_RecurringPaymentCheckboxTerms
        /// are three distinct entries.
        /// </summary>
        public static string Text_CheckboxTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_CheckboxTerms");
            }
        }    public static string Text_MakePaymentCheckboxTerms
        {
            // The Text_MakePaymentCheckboxTerms declaration shares the previous line with the
            // closing brace above. It is still a separate property, and this attribute applies to
            // its getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MakePaymentCheckboxTerms");
            }
        }
        /// <summary>
        /// This reads its own key and does not combine text from the other checkbox-terms
        /// properties.
        /// </summary>
        public static string Text_RecurringPaymentCheckboxTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RecurringPaymentCheckboxTerms");
            }
        }


        /// <summary>
        /// Text_PaymentSubmittedConfirmation and Text_PrincipalPaymentSubmittedConfirmation are
        /// separate keys, so callers choose the one that matches the payment kind.
        /// </summary>
        public static string Text_PaymentSubmittedConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentSubmittedConfirmation");
            }
        }
        public static string Text_PrincipalPaymentSubmittedConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrincipalPaymentSubmittedConfirmation");
            }
        }
        /// <summary>
        /// The confirmation getters from here to Text_ConfirmationEmailHeader each fetch one entry
        /// and do not assemble a message.
        /// </summary>
        public static string Text_ConfirmationThanks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationThanks");
            }
        }
        /// <summary>
        /// This date header is distinct from Text_PaymentDateHeader; the Confirmation prefix is
        /// part of the key.
        /// </summary>
        public static string Text_ConfirmationPaymentDateHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationPaymentDateHeader");
            }
        }
        public static string Text_ConfirmationAmountPaidHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationAmountPaidHeader");
            }
        }
        public static string Text_ConfirmationNumberHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationNumberHeader");
            }
        }
        /// <summary>
        /// This is paired with Text_ConfirmationEmailHeader below, and the suffix selects the
        /// entry.
        /// </summary>
        public static string Text_ConfirmationEmailHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationEmailHeading");
            }
        }
        public static string Text_ConfirmationEmailHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ConfirmationEmailHeader");
            }
        }
        /// <summary>
        /// Text_MyBankAccountsHeader and Text_MyDebitCardsHeader are sibling keys looked up
        /// separately.
        /// </summary>
        public static string Text_MyBankAccountsHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MyBankAccountsHeader");
            }
        }
        public static string Text_MyDebitCardsHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_MyDebitCardsHeader");
            }
        }
        /// <summary>
        /// This pairs with Text_RemainingObligationHeading below; the plain key and the Heading key
        /// are distinct.
        /// </summary>
        public static string Text_RemainingObligation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RemainingObligation");
            }
        }
        public static string Text_RemainingObligationHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RemainingObligationHeading");
            }
        }
        /// <summary>
        /// This is independent of Text_PastDueAmountHeading near the top of the region.
        /// </summary>
        public static string Text_PastDuePayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PastDuePayment");
            }
        }
        public static string Text_AmountDue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AmountDue");
            }
        }
        /// <summary>
        /// Text_AmountToPayHeader and Text_AmountToPayFieldHeader differ by the word "Field" and
        /// read separate entries.
        /// </summary>
        public static string Text_AmountToPayHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AmountToPayHeader");
            }
        }
        public static string Text_AmountToPayFieldHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AmountToPayFieldHeader");
            }
        }
        /// <summary>
        /// This is separate from Text_SelectAccountTypeTitle, which has its own key.
        /// </summary>
        public static string Text_AccountTypeHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountTypeHeader");
            }
        }
        public static string Text_SelectAccountTypeTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectAccountTypeTitle");
            }
        }
        public static string Text_AccountNicknameHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountNicknameHeader");
            }
        }
        /// <summary>
        /// The getter returns only the routing-number label; no number is read or checked here.
        /// </summary>
        public static string Text_RoutingNumberHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RoutingNumberHeader");
            }
        }
        public static string Text_SaveForFuture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SaveForFuture");
            }
        }
        /// <summary>
        /// This is distinct from the Text_Confirmation* keys above; only this literal is requested.
        /// </summary>
        public static string Text_PaymentConfirmation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentConfirmation");
            }
        }

        /// <summary>
        /// The key literal is cased "ID" and must match the resource entry in that exact form.
        /// </summary>
        public static string Text_BlockedAccountID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_BlockedAccountID");
            }
        }
        /// <summary>
        /// The key is spelled "Unknow" exactly as the property is, and the literal must keep that
        /// spelling to find its entry.
        /// </summary>
        public static string Text_VisibleUnknowPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_VisibleUnknowPassword");
            }
        }
       

        /// <summary>
        /// This key mixes underscores and "EmailId" casing, and it is matched exactly as written.
        /// </summary>
        public static string Text_Remember_EmailId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Remember_EmailId");
            }
        }
        public static string Text_CheckNumberHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_CheckNumberHeader");
            }
        }
        /// <summary>
        /// Text_EnableTouchID, Text_TouchID, Text_EnableFaceID, Text_FaceID, Text_Biometrics,
        /// Text_FingerprintSignIn and Text_FaceSignIn are separate keys. Callers select among them,
        /// since these getters make no choice themselves.
        /// </summary>
        public static string Text_EnableTouchID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_EnableTouchID");
            }
        }
        public static string Text_TouchID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_TouchID");
            }
        }
        public static string Text_EnableFaceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_EnableFaceID");
            }
        }

        /// <summary>
        /// This is the short label paired with Text_EnableFaceID above, resolved independently.
        /// </summary>
        public static string Text_FaceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_FaceID");
            }
        }
      
        public static string Text_Biometrics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Biometrics");
            }
        }
        /// <summary>
        /// Text_FingerprintSignIn and Text_FaceSignIn are two separate entries, neither derived
        /// from Text_Biometrics.
        /// </summary>
        public static string Text_FingerprintSignIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_FingerprintSignIn");
            }
        }
        public static string Text_FaceSignIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_FaceSignIn");
            }
        }
        /// <summary>
        /// This is separate from Text_ForgotPassword just below.
        /// </summary>
        public static string Text_ForgotEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ForgotEmailAddress");
            }
        }
        public static string Text_ForgotPassword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ForgotPassword");
            }
        }
        public static string Text_Faqs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Faqs");
            }
        }
        /// <summary>
        /// The blank line between the declaration and its brace has no effect; the property behaves
        /// like the others.
        /// </summary>
        public static string Text_PrivacyAndSecurity
     
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrivacyAndSecurity");
            }
        }
        public static string Text_HaveAQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_HaveAQuestion");
            }
        }

        public static string Text_ContactUs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ContactUs");
            }
        }
        /// <summary>
        /// Text_Question1, Text_Question2 and Text_Question3 are three fixed keys. There is no
        /// indexed getter, so a fourth would need its own property.
        /// </summary>
        public static string Text_Question1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Question1");
            }
        }
        public static string Text_Question2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Question2");
            }
        }
        public static string Text_Question3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Question3");
            }
        }
        /// <summary>
        /// This is separate from Text_SelectSecurityQuestion and Text_PleaseSelectSecurityQuestion
        /// further down.
        /// </summary>
        public static string Text_SelectQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectQuestion");
            }
        }
        public static string Text_SelectAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectAll");
            }
        }
        public static string Text_Answer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Answer");
            }
        }
        public static string Text_Remember_This_Device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Remember_This_Device");
            }
        }
        public static string Text_Skip_Security_Questions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Skip_Security_Questions");
            }
        }
        /// <summary>
        /// Text_Show, Text_Hide and Text_Toggle_Password are independent lookups; none is computed
        /// from another.
        /// </summary>
        public static string Text_Show
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Show");
            }
        }
        public static string Text_Hide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Hide");
            }
        }
        public static string Text_Toggle_Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Toggle_Password");
            }
        }
        public static string Text_SelectSecurityQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_SelectSecurityQuestion");
            }
        }
        /// <summary>
        /// Text_PleaseSelectSecurityQuestion and Text_PleaseAnswerSecurityQuestion are separate
        /// message keys.
        /// </summary>
        public static string Text_PleaseSelectSecurityQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PleaseSelectSecurityQuestion");
            }
        }
        public static string Text_PleaseAnswerSecurityQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PleaseAnswerSecurityQuestion");
            }
        }
        /// <summary>
        /// Text_AccountNumberFormatDisplay and Text_AccountNumberStringFormatDisplay are two
        /// separate keys. Both return the stored text without applying it to any value.
        /// </summary>
        public static string Text_AccountNumberFormatDisplay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountNumberFormatDisplay");
            }
        }
        public static string Text_AccountNumberStringFormatDisplay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_AccountNumberStringFormatDisplay");
            }
        }
        
        /// <summary>
        /// Text_PaymentStatus_Pending and Text_PaymentStatus_Processed each fetch one word or
        /// phrase; mapping a status to one of them is done by the caller.
        /// </summary>
        public static string Text_PaymentStatus_Pending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentStatus_Pending");
            }
        }
        public static string Text_PaymentStatus_Processed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentStatus_Processed");
            }
        }
        public static string Text_PaymentHistory_TableTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentHistory_TableTitle");
            }
        }
        public static string Text_PaymentHistory_NoHistory_Note
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentHistory_NoHistory_Note");
            }
        }
        /// <summary>
        /// The opening brace on the declaration line is only layout; the getter is the same as the
        /// others.
        /// </summary>
        public static string Text_PaymentHistory_Note {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return AppSession.AppResources.GetString("Text_PaymentHistory_Note");
            }
        }
        /// <summary>
        /// Text_PaymentHistory_EmptyTitle and Text_PaymentHistory_EmptyMessage are separate keys,
        /// mirrored by the Text_Statements_Empty* pair.
        /// </summary>
        public static string Text_PaymentHistory_EmptyTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentHistory_EmptyTitle");
            }
        }
        public static string Text_ViewFullTransactionHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_ViewFullTransactionHistory");
            }
        }     
        /// <summary>
        /// This is separate from Text_ViewFullTransactionHistory above; each reads its own entry.
        /// </summary>
        public static string Text_PrintFullTransactionHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PrintFullTransactionHistory");
            }
        }
        public static string Text_Statements_EmptyTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Statements_EmptyTitle");
            }
        }
        public static string Text_PaymentHistory_EmptyMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentHistory_EmptyMessage");
            }
        }
        public static string Text_Statements_EmptyMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Statements_EmptyMessage");
            }
        }
        /// <summary>
        /// This returns only the label text; no file is opened here.
        /// </summary>
        public static string Text_Statements_OpenPdf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Statements_OpenPdf");
            }
        }
        /// <summary>
        /// The getter returns the stored mask text unchanged and does not apply it to an account
        /// number.
        /// </summary>
        public static string Text_DebitAccountNumber_Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_DebitAccountNumber_Mask");
            }
        }
        /// <summary>
        /// This is the unsuffixed counterpart of Text_PaymentsRemainingHeader; the two keys differ.
        /// </summary>
        public static string Text_PaymentsRemaining
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaymentsRemaining");
            }
        }
        public static string Text_Paperless_Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Paperless_Statements");
            }
        }
        /// <summary>
        /// This is distinct from Text_Paperless_Statements above, which reads its own key.
        /// </summary>
        public static string Text_PaperlessStatementsTermsAndConditions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_PaperlessStatementsTermsAndConditions");
            }
        }
        public static string Text_Statements_TableTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Statements_TableTitle");
            }
        }
        public static string Text_RecurringPayments_TableTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_RecurringPayments_TableTitle");
            }
        }
        /// <summary>
        /// This is a short key, resolved the same way as the longer ones; the length of the key
        /// does not change the lookup.
        /// </summary>
        public static string Text_Due
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_Due");
            }
        }
        /// <summary>
        /// This is separate from Text_LoanTermHeader; only "Text_LoanTermMonths" is requested here.
        /// </summary>
        public static string Text_LoanTermMonths
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_LoanTermMonths");
            }
        }
        /// <summary>
        /// Text_OtherPayments_PhonePaymentHeader, Text_OtherPayments_PhonePaymentStep1 and
        /// Text_OtherPayments_PhonePaymentStep2 are three fixed keys. A further step would need its
        /// own property and resource entry.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OtherPayments_PhonePaymentHeader");
            }
        }
        public static string Text_OtherPayments_PhonePaymentStep1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OtherPayments_PhonePaymentStep1");
            }
        }
        
        /// <summary>
        /// This is the last getter before the region and class close. It reads
        /// "Text_OtherPayments_PhonePaymentStep2" in the same way as Step1 above.
        /// </summary>
        public static string Text_OtherPayments_PhonePaymentStep2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AppSession.AppResources.GetString("Text_OtherPayments_PhonePaymentStep2");
            }
        }
        #endregion
    }
}
