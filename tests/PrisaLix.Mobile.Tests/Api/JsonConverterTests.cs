/*
 * Checks the custom Newtonsoft.Json converters used by the response and request models. Yes/no
 * flags are read from loose text and written as lowercase words, and account flags are read from
 * status text and nulls. A payment date without an offset is read as local time and written back
 * with its offset. A date carrying an offset is adjusted to UTC.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Models.Request;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Utils;
using Xunit;

namespace PrisaLix.Mobile.Tests.Api
{
    public sealed class JsonConverterTests
    {
        /// <summary>
        /// Case does not matter, a lone "y" counts as yes, a JSON true is also accepted, and null
        /// reads as false.
        /// </summary>
        [Theory]
        [InlineData("\"Yes\"", true)]
        [InlineData("\"y\"", true)]
        [InlineData("\"No\"", false)]
        [InlineData("true", true)]
        [InlineData("null", false)]
        public void YesNoFlagIsReadFromTheServerText(string json, bool expected)
        {
            // Each inline JSON value is wrapped as the gmfRedeemableEligible property, which the
            // model exposes as IsEligible.
            var rewards = JsonConvert.DeserializeObject<ZalvaVexResponse>($"{{\"gmfRedeemableEligible\":{json}}}");

            Assert.Equal(expected, rewards.IsEligible);
        }

        [Fact]
        public void YesNoFlagIsWrittenAsText()
        {
            // Writing gives lowercase quoted words, not JSON booleans.
            Assert.Equal("\"yes\"", JsonConvert.SerializeObject(true, new YesNoJsonBooleanConverter()));
            Assert.Equal("\"no\"", JsonConvert.SerializeObject(false, new YesNoJsonBooleanConverter()));
        }

        [Fact]
        public void AccountFlagsReadTerminationStatusAndNulls()
        {
            // Upper-case TERMINATED still counts as terminated, and a null lease-plan flag reads
            // as false.
            var account = JsonConvert.DeserializeObject<Account>(@"{""terminationStatus"":""TERMINATED"",""leasePaymentPlanExist"":null,""oldestDueDateGreater"":true}");
            var active = JsonConvert.DeserializeObject<Account>(@"{""terminationStatus"":""Active""}");

            Assert.True(account.IsTerminated);
            Assert.False(account.HasLeasePaymentPlan);
            Assert.True(account.IsPaidAhead);
            Assert.False(active.IsTerminated);
            // For true, the terminated converter writes the status text "Terminated".
            Assert.Equal("\"Terminated\"", JsonConvert.SerializeObject(true, new TerminatedBooleanConverter()));
        }

        [Fact]
        public void PaymentDateWithoutOffsetIsLocalTimeAndIsWrittenBackWithItsOffset()
        {
            // The date has no offset, so it is expected to be read as the machine's local time.
            var payment = JsonConvert.DeserializeObject<PaymentInfo>(@"{""scheduledPaymentDate"":""2024-05-01T10:00:00""}");
            var local = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Local);

            // The expected value takes the local offset in effect for that date, so the assertion
            // holds in any time zone.
            Assert.Equal(new DateTimeOffset(local), payment.ScheduledPaymentDate);
            var written = JObject.Parse(JsonConvert.SerializeObject(payment));
            // The written string carries an offset, and parsing it gives back the same instant.
            Assert.Equal(new DateTimeOffset(local), DateTimeOffset.Parse((string)written["scheduledPaymentDate"]));
        }

        [Fact]
        public void UtcConverterReadsAnOffsetDateAsUtc()
        {
            var converter = new AdjustToUtcAndTrimIsoDateTimeConverter();

            // 10:00 at +02:00 is expected as 08:00 with Kind Utc.
            var date = JsonConvert.DeserializeObject<DateTime>("\"2024-05-01T10:00:00+02:00\"", converter);

            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc), date);
        }
    }
}
