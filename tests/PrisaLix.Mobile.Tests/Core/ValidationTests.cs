/*
 * Checks the validation rules and validatable fields one case at a time. Each rule's Check takes a
 * single value. A validatable field runs its list of rules in order and reports validity, the
 * first failing message and whether a message shows. Some of the inline cases are chosen to sit
 * just past a bound, so each one fails for a single reason.
 */
using PrisaLix.Mobile.Core.Validation;
using Xunit;

namespace PrisaLix.Mobile.Tests.Core
{
    public class ValidationTests
    {
        /// <summary>
        /// Each invalid case lacks one thing: "password1" has no upper case, "PASSWORD1" no lower
        /// case, "Password" no digit, and "Pa55w0" has all three but only six characters.
        /// </summary>
        [Theory]
        [InlineData("Passw0rd", true)]
        [InlineData("", false)]
        [InlineData("password1", false)]
        [InlineData("PASSWORD1", false)]
        [InlineData("Password", false)]
        [InlineData("Pa55w0", false)]
        public void PasswordRuleNeedsLengthDigitAndBothCases(string value, bool valid)
        {
            Assert.Equal(valid, new IsPasswordValidRule().Check(value));
        }

        [Theory]
        [InlineData("name@example.com", true)]
        [InlineData("name@example", false)]
        [InlineData("name example.com", false)]
        [InlineData(null, false)]
        public void EmailRuleNeedsNameAtDomain(string value, bool valid)
        {
            Assert.Equal(valid, new EmailRule().Check(value));
        }

        [Fact]
        public void RulesForRequiredAndLengthAndMatch()
        {
            var other = new ValidatableObject<string> { Value = "secret" };

            // Whitespace only counts as missing for IsRequiredRule.
            Assert.False(new IsRequiredRule().Check("  "));
            Assert.False(new IsNotNullOrEmptyRule<string>().Check(string.Empty));
            // For a nullable decimal, 0 counts as present; only null or empty fails.
            Assert.True(new IsNotNullOrEmptyRule<decimal?>().Check(0m));
            Assert.False(MinCharacterRule.Create("too short", 4).Check("123"));
            Assert.True(new MatchValidationRule(other).Check("secret"));
            Assert.False(new NotMatchValidationRule(other).Check("secret"));
            // The pattern may match anywhere in the value: "abc1" passes on its last character.
            Assert.True(new RegexRule("[0-9]").Check("abc1"));
        }

        [Fact]
        public void PaymentAmountRuleKeepsToItsBounds()
        {
            var rule = new CustomerChoicePaymentAmountRule<decimal?> { MinValue = 10, MaxValue = 290 };

            // Both bounds are inclusive, so 290 passes while 290.01 and 9.99 fail.
            Assert.True(rule.Check(290m));
            Assert.False(rule.Check(290.01m));
            Assert.False(rule.Check(9.99m));
        }

        [Fact]
        public void ValidatableObjectReportsTheFirstFailingRule()
        {
            var field = new ValidatableObject<string>();
            field.Validations.Add(new IsRequiredRule { ValidationMessage = "Enter your email" });
            field.Validations.Add(new EmailRule { ValidationMessage = "Enter a valid email" });

            // "name@example" passes IsRequired and fails EmailRule, so the message is the email
            // rule's.
            field.Value = "name@example";
            Assert.False(field.Validate());
            Assert.Equal("Enter a valid email", field.FirstErrorMessage);

            field.Value = "name@example.com";
            Assert.True(field.Validate());
            // Once the value is valid no message is shown.
            Assert.False(field.ShowMessage);
        }

        [Fact]
        public void WarningRuleIsShownButLeavesTheValueValid()
        {
            // A Warning rule that triggers still sets a message but does not make Validate return
            // false.
            var amount = new ValidatableObject<decimal?>(50m, new ManualTriggerRule<decimal?>(true) { ValidationType = ValidationType.Warning, ValidationMessage = "Past due" });

            Assert.True(amount.Validate());
            Assert.Equal("Past due", amount.FirstErrorMessage);
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("(555) 123-4567", true)]
        [InlineData("555-1234", false)]
        public void PhoneNumberIsOptionalButNeedsTenDigits(string value, bool valid)
        {
            var phone = new PhoneNumberValidatableObject();
            phone.InitValue(value);

            Assert.Equal(valid, phone.Validate());
            Assert.Equal(!valid, phone.IsInvalid);
        }

        [Fact]
        public void StringInputBypassesRulesWhenEmptyAndCutsToMaxLength()
        {
            // Max length 5, and rules are skipped while the value is empty, so the email rule
            // passes on an empty start.
            var email = new StringInputValidatableObject(5) { ByPassValidationIfEmpty = true };
            email.Validations.Add(new EmailRule { ValidationMessage = "invalid" });

            Assert.True(email.Validate());
            email.Value = "abcdefgh";
            // Setting eight characters keeps the first five, "abcde", which is then not a valid
            // email.
            Assert.Equal("abcde", email.Value);
            Assert.False(email.IsValid);
        }

        [Fact]
        public void PasswordFieldsMustMatch()
        {
            var password = new PasswordValidatableObject();
            password.InitValue("Passw0rd");
            var confirm = new PasswordValidatableObject();
            confirm.Validations.Add(new FieldsMatchRule(password));

            // Setting Value runs the rules without calling Validate, so IsValid is already false
            // here.
            confirm.Value = "Passw0rd!";
            Assert.False(confirm.IsValid);
            Assert.Equal("The passwords do not match.", confirm.FirstErrorMessage);
        }
    }
}
