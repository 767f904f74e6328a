/*
 * Gives each row of the payment details block its caption and its shown value. Captions come from
 * the app's resource strings. A row whose Show* flag is false gets a null caption, which hides it.
 * Values come from the block's private fields and are formatted in one fixed culture. A null date
 * or amount field gives a null value rather than an empty string.
 */
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The captions and shown values of the rows of the payment details block. A row that its
    /// Show* flag hides has no caption (the block hides a row whose caption is empty).
    /// </summary>
    public sealed partial class AccountPaymentDetails
    {
        /// <summary>
        /// Fixed to English (US), so numbers, currency and dates look the same whatever the
        /// device's own culture is.
        /// </summary>
        private static readonly CultureInfo RowCulture = new CultureInfo(LocalizationConstants.CultureNames.EnglishUS);

        public string PaymentDueDateLabel => Text("Text_PaymentDueDateHeader");
        public string AccountNumberLabel => Text("Text_AccountNumberHeader");
        public string LastPaymentDateLabel => Text("Text_LastPaymentDateHeader");
        public string AvailablePointsLabel => Text("Text-AvailablePointsHeader");
        /// <summary>
        /// The flag is read each time the caption is read, so changing it shows or hides the row
        /// from the next read on.
        /// </summary>
        public string PointsToRedeemLabel => ShowAmountToRedeem ? Text("Text-PointsToRedeemHeader") : null;
        public string AmountToPayLabel => Text("Text_AmountToPayHeader");
        public string RedeemUpToAmountLabel => ShowRedeemUpToAmount ? Text("Text-RedeemUpToHeader") : null;
        public string PaymentMethodLabel => ShowPaymentMethod ? Text("Text_PaymentMethodHeader") : null;
        public string PaymentDateLabel => ShowPaymentDate ? Text("Text_PaymentDateHeader") : null;
        /// <summary>
        /// Here the resource key is the property's own name, "PaymentFrequencyLabel", not a Text_
        /// or Text- key.
        /// </summary>
        public string PaymentFrequencyLabel => Text(nameof(PaymentFrequencyLabel));
        public string PaymentDueFrequencyLabel => ShowPaymentDueFrequency ? Text(nameof(PaymentDueFrequencyLabel)) : null;
        public string PlanIdLabel => Text(nameof(PlanIdLabel));
        public string ConfirmationNumberLabel => ShowConfirmationNumber ? Text("Text_ConfirmationNumberHeader") : null;
        public string ConfirmationEmailLabel => ShowConfirmationEmail ? Text("Text_ConfirmationEmailHeader") : null;
        public string PointsRedeemedLabel => ShowPointsRedeemed ? Text("Text-PointsRedeemedHeader") : null;
        public string AmountRedeemedLabel => ShowAmountRedeemed ? Text("Text-AmountRedeemedHeader") : null;

        public string PaymentDueDateValue => Date(_paymentDueDate);
        public string AccountNumberValue => _accountNumber.ToString(RowCulture);
        public string LastPaymentDateValue => Date(_lastPaymentDate);
        /// <summary>
        /// NumberWithoutDecimals drops the fractional part, so points show as a whole number; a
        /// null field gives null.
        /// </summary>
        public string AvailablePointsValue => _redeemUpToAmount?.ToString(LocalizationConstants.Formats.NumberWithoutDecimals, RowCulture);
        /// <summary>
        /// The payment amount is shown here as a count of points, not as currency.
        /// </summary>
        public string PointsToRedeemValue => _paymentAmount?.ToString(LocalizationConstants.Formats.NumberWithoutDecimals, RowCulture);
        public string AmountToPayValue => Currency(_paymentAmount);
        public string RedeemUpToAmountValue => _redeemUpToAmount?.ToString(LocalizationConstants.Formats.NumberWithoutDecimals, RowCulture);
        /// <summary>
        /// Passes the method's name through unformatted.
        /// </summary>
        public string PaymentMethodValue => SelectedPaymentMethodName;
        public string PaymentDateValue => Date(_paymentDate);
        public string PaymentFrequencyValue => _paymentFrequency;
        public string PaymentDueFrequencyValue => _paymentFrequency;
        public string PlanIdValue => _id;
        public string ConfirmationNumberValue => _confirmationNumber;
        public string ConfirmationEmailValue => _confirmationEmail;
        public string PointsRedeemedValue => _paymentAmount?.ToString(LocalizationConstants.Formats.NumberWithoutDecimals, RowCulture);
        public string AmountRedeemedValue => Currency(_paymentAmount);

        /// <summary>
        /// Reads AppSession.AppResources on every call, so captions follow whatever resources are
        /// loaded at that moment.
        /// </summary>
        private static string Text(string key) => AppSession.AppResources.GetString(key);

        /// <summary>
        /// "d" is the standard short date pattern of RowCulture; the time and offset are not shown.
        /// </summary>
        private static string Date(DateTimeOffset? date) => date?.ToString("d", RowCulture);

        /// <summary>
        /// CurrencyWithDecimals keeps the cents; a null amount stays null, so its row shows no
        /// value.
        /// </summary>
        private static string Currency(decimal? amount) => amount?.ToString(LocalizationConstants.Formats.CurrencyWithDecimals, RowCulture);
    }
}
