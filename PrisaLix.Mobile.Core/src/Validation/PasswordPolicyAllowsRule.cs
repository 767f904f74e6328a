/*
 * A password passes only if it matches every policy's pattern, using each policy's case setting.
 * With no policies, any value passes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes when the password matches the pattern of every given policy.
    /// </summary>
    public sealed class PasswordPolicyAllowsRule : ValidationRule<string>
    {
        private readonly List<PasswordPolicy> _policies;

        public PasswordPolicyAllowsRule(IEnumerable<PasswordPolicy> policies)
        {
            _policies = policies.ToList();
        }

        /// <summary>
        /// A null value and a null pattern both become empty strings, and an empty pattern matches
        /// anything.
        /// </summary>
        public override bool Check(string value) =>
            _policies.All(policy => Regex.IsMatch(value ?? string.Empty, policy.Regex ?? string.Empty,
                policy.IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None));
    }
}
