/*
 * Runs the account-management screen: it shows the signed-in e-mail address, builds
 * password-change validators and a requirements sentence from server password policies, sends the
 * password change, and opens profile deletion. SendAnalytics starts both loads without awaiting.
 * The e-mail address is read synchronously first, so it is already set when the policy load
 * begins. Once the policies arrive, GetPasswordPolicies builds the three password objects through
 * AddValidations and refreshes every binding. UpdatePassword relies on those objects and on the
 * manual rule fields that AddValidations stores, so it only works after the policies have loaded.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class ManageMyAccountViewModel : BaseViewModel<ManageMyAccountParameter, bool>
    {
        #region Readonly Variables

        /// <summary>
        /// The account mediator sends the password change, the security mediator supplies the
        /// password policies, and the data store holds the signed-in profile whose e-mail address
        /// becomes the username.
        /// </summary>
        private readonly IAccountMediator _accountMediator;
        private readonly ISecurityMediator _securityMediator;
        private readonly IDataStore _dataStore;

        /// <summary>
        /// Commands are created here so bindings exist immediately, but the password objects they
        /// act on are only created once the policies have loaded.
        /// </summary>
        public ManageMyAccountViewModel(IAccountMediator accountMediator, ISecurityMediator securityMediator, IDataStore dataStore)
        {
            _accountMediator = accountMediator;
            _securityMediator = securityMediator;
            _dataStore = dataStore;
            ToggleCurrentPasswordCommand = new MvxCommand(ToggleCurrentPassword);
            ToggleNewPasswordCommand = new MvxCommand(ToggleNewPassword);
            ToggleConfirmPasswordCommand = new MvxCommand(ToggleConfirmPassword);
            DeleteOnlineProfileCommand = new MvxAsyncCommand(() => NavigationService.Navigate<DeleteProfileViewModel>());
            UpdatePasswordCommand = new MvxAsyncCommand(UpdatePassword);
        }

        #endregion

        #region Backing Variables
        
        /// <summary>
        /// This stays null until GetPasswordPolicies completes; both PasswordRequirementsText and
        /// AddValidations iterate over it.
        /// </summary>
        private List<PasswordPolicy> _passwordPolicies;
        private PasswordValidatableObject _currentPassword;
        private PasswordValidatableObject _newPassword;
        private PasswordValidatableObject _confirmPassword;
        private string _emailAddress;
        private IMvxCommand _toggleCurrentPasswordCommand;
        private IMvxCommand _toggleNewPasswordCommand;
        private IMvxCommand _toggleConfirmPasswordCommand;
        private IMvxAsyncCommand _updatePasswordCommand;
        private IMvxAsyncCommand _deleteOnlineProfileCommand;
        /// <summary>
        /// Kept as fields so UpdatePassword can set their state after the server replies, outside
        /// the normal validation flow.
        /// </summary>
        private ManualTriggerRule<string> _invalidCurrentPasswordRule;
        private ManualTriggerRule<string> _passwordAgeRule;
        /// <summary>
        /// Holds the new and confirm password objects once AddValidations has run; the current
        /// password is kept out of this list.
        /// </summary>
        private readonly List<IValidatableObject> Validations = new List<IValidatableObject>();

        #endregion

        #region Properties

        /// <summary>
        /// These setters raise no change notification, so views see newly built objects only
        /// through the RaiseAllPropertiesChanged call after the policies load.
        /// </summary>
        public PasswordValidatableObject CurrentPassword
        {
            get => _currentPassword;
            set => _currentPassword = value;
        }
        public PasswordValidatableObject NewPassword
        {
            get => _newPassword;
            set => _newPassword = value;
        }
        public PasswordValidatableObject ConfirmPassword
        {
            get => _confirmPassword;
            set => _confirmPassword = value;
        }
        /// <summary>
        /// The setter is write-only, so CacheAccountData raises EmailInfo by hand after setting it.
        /// </summary>
        public string EmailAddress
        {
            set => _emailAddress = value;
        }
        protected sealed override string TitleLocalizationResource => "manageMyAccount_title";
        /// <summary>
        /// A null address interpolates as empty text, leaving only the label.
        /// </summary>
        public string EmailInfo => $"{StringResources.manageMyAccount_emailAddress_text} {_emailAddress}";
        /// <summary>
        /// Builds the requirement sentence from the loaded policies; it fails if the policies are
        /// not yet loaded.
        /// </summary>
        public string PasswordRequirementsText
        {
            get
            {
                // This sentence keeps its trailing space and is added once for each
                // ConsecutiveIsAllowed policy.
                var consecutiveStateIsAllowed = StringResources.pw_notes_3_period + " ";

                // The first list gathers the character-class phrases that follow "at least one";
                // the second gathers the change, consecutive and length sentences appended after
                // the closing phrase of the first part.
                var firstSetInTheRequirements = new List<string>();
                var secondSetInTheRequirements = new List<string>();

                foreach (var passwordPolicy in _passwordPolicies)
                {
                    // A second policy naming the same character class swaps the singular phrase
                    // for the plural.
                    if (passwordPolicy.Regex.Contains("[0-9]"))
                    {
                        // This lookup searches for the phrase without the trailing space added
                        // when it is stored, so it may not find the singular entry.
                        if (firstSetInTheRequirements.Contains(StringResources.pw_notes_3_digit))
                        {
                            firstSetInTheRequirements.Remove(StringResources.pw_notes_3_digit);
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_digit_plural + " ");
                        }
                        else
                        {
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_digit + " ");
                        }
                    }

                    // Capital letters follow the same singular-to-plural swap as digits.
                    if (passwordPolicy.Regex.Contains("[A-Z]"))
                    {
                        if (firstSetInTheRequirements.Contains(StringResources.pw_notes_3_capital_letter))
                        {
                            firstSetInTheRequirements.Remove(StringResources.pw_notes_3_capital_letter);
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_capital_letter_plural + " ");
                        }
                        else
                        {
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_capital_letter + " ");
                        }
                    }

                    // Lowercase letters follow the same swap.
                    if (passwordPolicy.Regex.Contains("[a-z]"))
                    {
                        if (firstSetInTheRequirements.Contains(StringResources.pw_notes_3_lowercase))
                        {
                            firstSetInTheRequirements.Remove(StringResources.pw_notes_3_lowercase);
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_lowercase_plural + " ");
                        }
                        else
                        {
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_lowercase + " ");
                        }
                    }

                    // The configured special-character group is wrapped in brackets and searched
                    // for as literal text inside the policy regex; the regex is never run here.
                    if (passwordPolicy.Regex.Contains($"[{GeneralConstants.Password.Rule.SpecialCharacterRegexGroup}]"))
                    {
                        if (firstSetInTheRequirements.Contains(StringResources.pw_notes_3_special_character))
                        {
                            firstSetInTheRequirements.Remove(StringResources.pw_notes_3_special_character);
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_special_character_plural + " ");
                        }
                        else
                        {
                            firstSetInTheRequirements.Add(StringResources.pw_notes_3_special_character + " ");
                        }
                    }

                    // Minimum-change values below 2 use the singular wording; for example, 1 gives
                    // the singular phrase and 3 gives "3" followed by the plural phrase.
                    if (passwordPolicy.PasswordRuleTypeCode == PasswordPolicyConstants.PasswordCheckRuleTypes.MinimumChange && passwordPolicy.IntegerValue < 2)
                    {
                        secondSetInTheRequirements.Add(StringResources.pw_notes_3_start_new_1);
                        secondSetInTheRequirements.Add(StringResources.pw_notes_3_start_new_2);
                    }
                    else if (passwordPolicy.PasswordRuleTypeCode == PasswordPolicyConstants.PasswordCheckRuleTypes.MinimumChange)
                    {
                        secondSetInTheRequirements.Add(StringResources.pw_notes_3_start_new_1);
                        secondSetInTheRequirements.Add(passwordPolicy.IntegerValue + " " + StringResources.pw_notes_3_start_new_2_plural);
                    }

                    // Each ConsecutiveIsAllowed policy appends the same sentence, so two such
                    // policies repeat it.
                    if (passwordPolicy.PasswordRuleTypeCode == PasswordPolicyConstants.PasswordCheckRuleTypes.ConsecutiveIsAllowed)
                    {
                        secondSetInTheRequirements.Add(consecutiveStateIsAllowed);
                    }

                    if (passwordPolicy.PasswordRuleTypeCode == PasswordPolicyConstants.PasswordCheckRuleTypes.MinimumLength)
                    {
                        // With a maximum, the text gives a length range, for example between 8 and
                        // 20; without one, only a minimum.
                        if (passwordPolicy.MaximumValue != null)
                        {
                            secondSetInTheRequirements.Add($"{StringResources.pw_notes_1_beginning} {passwordPolicy.IntegerValue} {StringResources.pw_notes_1_and} {passwordPolicy.MaximumValue} {StringResources.pw_notes_1_end} ");
                        }
                        else
                        {
                            secondSetInTheRequirements.Add($"{StringResources.pw_notes_3_must_be} {StringResources.pw_notes_1b_beginning} {passwordPolicy.IntegerValue} {StringResources.pw_notes_1b_end} ");
                        }
                    }
                }

                // Only the first entry of each list is trimmed at the start, so each list's text
                // begins without leading space.
                if (firstSetInTheRequirements.Count > 0)
                    firstSetInTheRequirements[0] = firstSetInTheRequirements.First().TrimStart();
                if (secondSetInTheRequirements.Count > 0)
                    secondSetInTheRequirements[0] = secondSetInTheRequirements.First().TrimStart();

                // Parts are joined in a fixed order: opening, "at least one", class phrases, end
                // phrase, second-set sentences, closing notes. Only the spaces written here and
                // the entries' trailing spaces separate them; for example, policies naming [0-9]
                // and [A-Z] place "digit capital letter " between "at least one " and the end
                // phrase.
                return $"{StringResources.pw_notes_2_beginning} {StringResources.pw_notes_2_necessary}" +
                    $"{StringResources.pw_notes_3_at_least_one} " +
                    string.Concat(firstSetInTheRequirements) +
                    $"{StringResources.pw_notes_3_end}" +
                    $"{string.Concat(secondSetInTheRequirements)}" +
                    $"{StringResources.pw_notes_4}";
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command has a private setter and is assigned only in the constructor.
        /// </summary>
        public IMvxCommand ToggleCurrentPasswordCommand
        {
            get => _toggleCurrentPasswordCommand;
            private set => _toggleCurrentPasswordCommand = value;
        }
        public IMvxCommand ToggleNewPasswordCommand
        {
            get => _toggleNewPasswordCommand;
            private set => _toggleNewPasswordCommand = value;
        }
        public IMvxCommand ToggleConfirmPasswordCommand
        {
            get => _toggleConfirmPasswordCommand;
            private set => _toggleConfirmPasswordCommand = value;
        }
        public IMvxAsyncCommand UpdatePasswordCommand
        {
            get => _updatePasswordCommand;
            private set => _updatePasswordCommand = value;
        }
        public IMvxAsyncCommand DeleteOnlineProfileCommand
        {
            get => _deleteOnlineProfileCommand;
            private set => _deleteOnlineProfileCommand = value;
        }

        #endregion

        #region Methods

        private ManageMyAccountParameter Parameter { get; set; }

        /// <summary>
        /// Only the parameter is stored here; all loading waits until SendAnalytics.
        /// </summary>
        public sealed override void Prepare(ManageMyAccountParameter parameter)
        {
            Parameter = parameter;
        }

        /// <summary>
        /// Neither task is awaited, so the screen can appear before the policies arrive.
        /// CacheAccountData finishes synchronously, so the address is set before the policy load
        /// starts.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            CacheAccountData().ConfigureAwait(false);

            GetPasswordPolicies().ConfigureAwait(false);
        }

        /// <summary>
        /// The signed-in e-mail address shown on the screen.
        /// </summary>
        private Task CacheAccountData()
        {
            // A missing profile leaves the address null; GetPasswordPolicies then passes null on
            // as the user part.
            EmailAddress = _dataStore.Profile?.EmailAddress;
            RaisePropertyChanged(nameof(EmailInfo));
            // No asynchronous work happens here; the completed task only matches the loader shape
            // used in SendAnalytics.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Loads the password policies, then builds the validators and the requirements text
        /// from them.
        /// </summary>
        private async Task GetPasswordPolicies()
        {
            // The validators and requirements text are built only after this await returns.
            _passwordPolicies = await _securityMediator.GetPasswordPolicies();
            // Passes the text before the first '@'; an address with no '@' passes whole.
            AddValidations(_emailAddress?.Split('@')[0]);
            // Every binding is refreshed so views pick up the new password objects and the
            // requirements text built from the policies.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Builds the password validators from the loaded policies, so the policies must be loaded
        /// before this runs.
        /// </summary>
        private void AddValidations(string emailUserPart)
        {
            // The manual rules fire only when triggered, for example after the server rejects the
            // current password.
            _invalidCurrentPasswordRule = new ManualTriggerRule<string>(false, GeneralConstants.Password.Rule.InvalidCurrentPasswordRuleId)
            {
                ValidationMessage = StringResources.manageMyAccount_currentPassword_error_message_incorrectPassword
            };

            // This rule starts untriggered and carries its own id so it can be told apart from the
            // invalid-password rule.
            _passwordAgeRule = new ManualTriggerRule<string>(false, GeneralConstants.Password.Rule.PasswordAgeRuleId)
            {
                ValidationMessage = StringResources.manageMyAccount_currentPassword_error_message_passwordReset
            };

            // Rules run in list order: non-empty first, then the two manual rules.
            CurrentPassword = new PasswordValidatableObject
            {
                Validations = new List<IValidationRule<string>>
                {
                    new IsNotNullOrEmptyRule<string>
                    {
                        ValidationMessage = StringResources.manageMyAccount_currentPassword_error_message
                    },
                    _invalidCurrentPasswordRule,
                    _passwordAgeRule
                }
            };

            // It receives the current-password object itself, so CurrentPassword must be built
            // before this line.
            var differentFromCurrentPasswordRule =
                new NotMatchValidationRule(CurrentPassword)
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_match_current_error_message
                };

            // Only minimum-length policies decide the allowed length.
            var passwordPolicyAllowsRule =
                new PasswordPolicyAllowsRule(_passwordPolicies.Where(policy => policy.PasswordRuleTypeCode == PasswordPolicyConstants.PasswordCheckRuleTypes.MinimumLength))
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_error_message1
                };

            // Each check accepts ASCII or Unicode characters of that class.
            var atLeastOneDigitRegexRule =
                new RegexRule(@"([0-9])|(\p{N})")
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_error_message2
                };

            var atLeastOneCapitalLetterRegexRule =
                new RegexRule(@"([A-Z])|(\p{Lu})")
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_error_message3
                };

            var atLeastOneSmallLetterRegexRule =
                new RegexRule(@"([a-z])|(\p{Ll})")
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_error_message4
                };

            // The special-character pattern comes from shared constants rather than an inline
            // regex.
            var atLeastOneSpecialCharacterRegexRule =
                new RegexRule(GeneralConstants.Password.Rule.AtLeastOneSpecialCharacterRegex)
                {
                    ValidationMessage = StringResources.manageMyAccount_newPassword_error_message5
                };

            // A regex check is added only when some policy's regex names that character class; two
            // policies naming the same class add the rule twice.
            var passwordChangeRegexRules = new List<RegexRule>();

            // Each policy is checked against all four classes, so one policy may add several
            // rules.
            foreach (var passwordPolicy in _passwordPolicies)
            {
                if (passwordPolicy.Regex.Contains("[0-9]"))
                    passwordChangeRegexRules.Add(atLeastOneDigitRegexRule);
                if (passwordPolicy.Regex.Contains("[A-Z]"))
                    passwordChangeRegexRules.Add(atLeastOneCapitalLetterRegexRule);
                if (passwordPolicy.Regex.Contains("[a-z]"))
                    passwordChangeRegexRules.Add(atLeastOneSmallLetterRegexRule);
                if (passwordPolicy.Regex.Contains($"[{GeneralConstants.Password.Rule.SpecialCharacterRegexGroup}]"))
                    passwordChangeRegexRules.Add(atLeastOneSpecialCharacterRegexRule);
            }

            // Rule order is: non-empty, differs from current, length range, then the policy-driven
            // regex rules appended by Concat.
            NewPassword = new PasswordValidatableObject
            {
                Validations = new List<IValidationRule<string>>
                {
                    new IsNotNullOrEmptyRule<string>
                    {
                        ValidationMessage = StringResources.manageMyAccount_newPassword_note_not_entered_error_message
                    },
                    differentFromCurrentPasswordRule,
                    passwordPolicyAllowsRule
                }
                .Concat(passwordChangeRegexRules).ToList()
            };

            // The current password is not registered with the screen validations, so it is checked
            // only through its own rules.
            Validations.Add(NewPassword);

            // The confirm field must be non-empty and match the NewPassword object, so NewPassword
            // has to exist first.
            ConfirmPassword = new PasswordValidatableObject
            {
                Validations = new List<IValidationRule<string>>
                {
                    new IsNotNullOrEmptyRule<string>
                    {
                        ValidationMessage = StringResources.manageMyAccount_confirmPassword_error_required_message
                    },
                    new MatchValidationRule(NewPassword)
                    {
                        ValidationMessage = StringResources.manageMyAccount_confirmPassword_error_match_message
                    }
                }
            };

            Validations.Add(ConfirmPassword);
        }

        /// <summary>
        /// Once every field passes its rules, sends the change for the signed-in e-mail address.
        /// A refused change marks the current password as wrong; a made one empties the new and
        /// confirm fields and tells the user.
        /// </summary>
        private async Task UpdatePassword()
        {
            // The non-short-circuit & validates all three fields, so every field shows its message
            // at once instead of stopping at the first failure.
            if (!(CurrentPassword.Validate() & NewPassword.Validate() & ConfirmPassword.Validate()))
                return;

            try
            {
                // The username sent is the full e-mail address read from the profile, not the user
                // part passed to AddValidations.
                await _accountMediator.ChangePasswordAsync(new PasswordChangeRequest
                {
                    Username = _emailAddress,
                    OldPassword = CurrentPassword.Value,
                    NewPassword = NewPassword.Value,
                    ConfirmationPassword = ConfirmPassword.Value
                });
            }
            catch (Api.Exceptions.BadRequestException)
            {
                // The message shows until the next try, which the server checks again.
                _invalidCurrentPasswordRule.InvalidState = true;
                // Validate runs while the flag is set so the invalid-password message is recorded.
                // Resetting the flag afterwards means the next local validation passes this rule
                // until the server refuses again.
                CurrentPassword.Validate();
                _invalidCurrentPasswordRule.InvalidState = false;
                return;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, and the fields keep their values with no message
                // from this method.
                LogErrorException(ex);
                return;
            }
            // This is reached only when the change call returns without throwing; the current
            // password field keeps its value.
            ClearNewAndConfirmPasswords();
            ShowNotification(new NotificationItem
            {
                NotificationType = NotificationType.SuccessfulOperation,
                Title = TextConstants.Notification_Title_PasswordChangeSuccess,
                StaticSubText = TextConstants.Notification_Text_PasswordChangeSuccessful
            });
        }

        private void ToggleCurrentPassword()
        {
            // Each toggle flips the show-password flag on its own object, which must already exist
            // from AddValidations.
            CurrentPassword.ShowPasswordButtonSelected = !CurrentPassword.ShowPasswordButtonSelected;
        }

        private void ToggleNewPassword()
        {
            NewPassword.ShowPasswordButtonSelected = !NewPassword.ShowPasswordButtonSelected;
        }

        private void ToggleConfirmPassword()
        {
            ConfirmPassword.ShowPasswordButtonSelected = !ConfirmPassword.ShowPasswordButtonSelected;
        }

        /// <summary>
        /// Both are emptied together so the confirmation never keeps a value after the new password
        /// is cleared.
        /// </summary>
        private void ClearNewAndConfirmPasswords()
        {
            NewPassword.Value = string.Empty;
            ConfirmPassword.Value = string.Empty;
        }

        #endregion
    }
}
