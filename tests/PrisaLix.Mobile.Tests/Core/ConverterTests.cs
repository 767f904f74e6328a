/*
 * Calls MvvmCross value converters directly with a string target type and the invariant culture.
 * It checks dollar amounts, US date formats, account-number labels and masks, confirmation-number
 * padding, and localized templates that fall back to the raw value when their key is unknown.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.Core.Converters;
using Xunit;

namespace PrisaLix.Mobile.Tests.Core
{
    public class ConverterTests
    {
        /// <summary>
        /// The invariant culture keeps the expected separators the same on every machine, and the
        /// optional parameter is passed straight to the converter.
        /// </summary>
        private static object Convert(IMvxValueConverter converter, object value, object parameter = null) =>
            converter.Convert(value, typeof(string), parameter, CultureInfo.InvariantCulture);

        [Fact]
        public void AmountsShowAsDollars()
        {
            // 1234.5 becomes "$1,234.50", and null becomes an empty string.
            Assert.Equal("$1,234.50", Convert(new DecimalAmountDisplayValueConverter(), 1234.5m));
            Assert.Equal(string.Empty, Convert(new DecimalAmountDisplayValueConverter(), null));
            // Numeric text is parsed and formatted as dollars, while non-numeric text is returned
            // unchanged.
            Assert.Equal("$99.10", Convert(new AmountDisplayValueConverter(), "99.1"));
            Assert.Equal("n/a", Convert(new AmountDisplayValueConverter(), "n/a"));
            // The input-field form keeps grouping and two decimals but has no dollar sign.
            Assert.Equal("3,000.00", Convert(new InputAmountValueConverter(), 3000m));
        }

        [Fact]
        public void DatesShowInUsFormats()
        {
            // A zero offset keeps the day from shifting while it is formatted.
            var date = new DateTimeOffset(2017, 3, 3, 10, 0, 0, TimeSpan.Zero);

            Assert.Equal("03/03/2017", Convert(new StandardDateTimeOffsetValueConverter(), (DateTimeOffset?)date));
            Assert.Equal("Friday, March 3, 2017", Convert(new DateToStringNoLeadingZerosValueConverter(), (DateTimeOffset?)date));
            // This converter takes a non-nullable value and gives the upper-case month name with
            // no leading zero on the day.
            Assert.Equal("MARCH 3", Convert(new PaymentFrequencyWithDateValueConverter(), date));
            Assert.Equal(string.Empty, Convert(new LongDateConverter(), null));
        }

        [Fact]
        public void AccountNumbersShowWithTheirLabelOrMasked()
        {
            Assert.Equal("Account #123456789", Convert(new AccountNumberDisplayValueConverter(), 123456789L));
            // Only the last four digits stay visible, behind four asterisks. A five-digit
            // confirmation number is zero-padded to ten digits.
            Assert.Equal("****6789", Convert(new DebitAccountNumberMaskValueConverter(), "0123456789"));
            Assert.Equal("0000012345", Convert(new ConfirmationNumberConverter(), "12345"));
        }

        [Fact]
        public void ALocalizedStringPutsTheValueInTheTextOfItsKeyElseShowsTheValue()
        {
            // The parameter is a resource key whose text has the value inserted into it. An
            // unknown key returns the value itself.
            Assert.Equal("Thank you for financing your Risen with us.", Convert(new LocalizedStringValueConverter(), "Risen", "ConfirmPaymentTemplate_Statement"));
            Assert.Equal("Return to dashboard", Convert(new LocalizedStringValueConverter(), "Return to dashboard", "No_Such_Key"));
        }
    }
}
