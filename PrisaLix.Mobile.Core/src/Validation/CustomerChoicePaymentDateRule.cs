using System;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes on a date on or after DateTimeOffset (the earliest date the customer may pick). A
    /// manual rule (IsManualRule) checks no date: it fails only while its caller sets IsTriggered.
    /// </summary>
    public sealed class CustomerChoicePaymentDateRule<T> : ValidationRule<T>
    {
        public DateTimeOffset DateTimeOffset { get; set; }

        public string RuleId { get; set; }

        public bool IsManualRule { get; set; }

        public bool IsTriggered { get; set; }

        public string ValidationMessage2 { get; set; }

        public string ValidationMessage3 { get; set; }

        public string ValidationMessage4 { get; set; }

        public string ValidationMessage5 { get; set; }

        public override bool Check(T value)
        {
            if (IsManualRule)
            {
                return !IsTriggered;
            }

            return !(value is DateTimeOffset date) || date.Date >= DateTimeOffset.Date;
        }
    }
}
