/*
 * Serves form error texts and password-note texts for the view models. Each property hands its own
 * name, via nameof, to AppSession.AppResources.GetString on every read, so nothing is cached and a
 * renamed property reads a different key. Several names differ only in a numeric or _plural
 * suffix, and each such name is its own resource entry.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// These three keys start with a capital C, unlike the cf_date keys below. The key is
        /// passed with its casing exactly as written, so the resource entries must carry the same
        /// capitals.
        /// </summary>
        public static string Cf_inline_change_date_payment_field_failed_label => AppSession.AppResources.GetString(nameof(Cf_inline_change_date_payment_field_failed_label));
        public static string Cf_inline_payment_amount_field_empty_failed => AppSession.AppResources.GetString(nameof(Cf_inline_payment_amount_field_empty_failed));
        public static string Cf_inline_payment_amount_limit_error_failed => AppSession.AppResources.GetString(nameof(Cf_inline_payment_amount_limit_error_failed));
        /// <summary>
        /// cf_date_error_message_1 to _5 are five independent keys, and no message number is
        /// computed here. A sixth message would need its own property and its own resource entry.
        /// </summary>
        public static string cf_date_error_message_1 => AppSession.AppResources.GetString(nameof(cf_date_error_message_1));
        public static string cf_date_error_message_2 => AppSession.AppResources.GetString(nameof(cf_date_error_message_2));
        public static string cf_date_error_message_3 => AppSession.AppResources.GetString(nameof(cf_date_error_message_3));
        public static string cf_date_error_message_4 => AppSession.AppResources.GetString(nameof(cf_date_error_message_4));
        public static string cf_date_error_message_5 => AppSession.AppResources.GetString(nameof(cf_date_error_message_5));
        /// <summary>
        /// The manageMyAccount keys keep their camelCase segments exactly, as in
        /// manageMyAccount_confirmPassword_error_match_message, so the resource entries must match
        /// that spelling.
        /// </summary>
        public static string manageMyAccount_confirmPassword_error_match_message => AppSession.AppResources.GetString(nameof(manageMyAccount_confirmPassword_error_match_message));
        public static string manageMyAccount_confirmPassword_error_required_message => AppSession.AppResources.GetString(nameof(manageMyAccount_confirmPassword_error_required_message));
        public static string manageMyAccount_currentPassword_error_message => AppSession.AppResources.GetString(nameof(manageMyAccount_currentPassword_error_message));
        /// <summary>
        /// incorrectPassword and passwordReset are suffixes on the current-password key. Each names
        /// its own entry beside manageMyAccount_currentPassword_error_message.
        /// </summary>
        public static string manageMyAccount_currentPassword_error_message_incorrectPassword => AppSession.AppResources.GetString(nameof(manageMyAccount_currentPassword_error_message_incorrectPassword));
        public static string manageMyAccount_currentPassword_error_message_passwordReset => AppSession.AppResources.GetString(nameof(manageMyAccount_currentPassword_error_message_passwordReset));
        public static string manageMyAccount_emailAddress_text => AppSession.AppResources.GetString(nameof(manageMyAccount_emailAddress_text));
        /// <summary>
        /// The numbered new-password messages 1 to 5 are read one property each, and which number
        /// applies is left to the caller.
        /// </summary>
        public static string manageMyAccount_newPassword_error_message1 => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_error_message1));
        public static string manageMyAccount_newPassword_error_message2 => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_error_message2));
        public static string manageMyAccount_newPassword_error_message3 => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_error_message3));
        public static string manageMyAccount_newPassword_error_message4 => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_error_message4));
        public static string manageMyAccount_newPassword_error_message5 => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_error_message5));
        public static string manageMyAccount_newPassword_match_current_error_message => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_match_current_error_message));
        public static string manageMyAccount_newPassword_note_not_entered_error_message => AppSession.AppResources.GetString(nameof(manageMyAccount_newPassword_note_not_entered_error_message));
        /// <summary>
        /// The pw_notes properties are separate keys grouped by a note number (1, 1b, 2, 3, 4).
        /// Nothing here joins them, so combining them into one text, with its spacing and order, is
        /// left to the caller.
        /// </summary>
        public static string pw_notes_1_and => AppSession.AppResources.GetString(nameof(pw_notes_1_and));
        public static string pw_notes_1_beginning => AppSession.AppResources.GetString(nameof(pw_notes_1_beginning));
        public static string pw_notes_1_end => AppSession.AppResources.GetString(nameof(pw_notes_1_end));
        public static string pw_notes_1b_beginning => AppSession.AppResources.GetString(nameof(pw_notes_1b_beginning));
        public static string pw_notes_1b_end => AppSession.AppResources.GetString(nameof(pw_notes_1b_end));
        public static string pw_notes_2_beginning => AppSession.AppResources.GetString(nameof(pw_notes_2_beginning));
        public static string pw_notes_2_necessary => AppSession.AppResources.GetString(nameof(pw_notes_2_necessary));
        public static string pw_notes_3_at_least_one => AppSession.AppResources.GetString(nameof(pw_notes_3_at_least_one));
        public static string pw_notes_3_capital_letter => AppSession.AppResources.GetString(nameof(pw_notes_3_capital_letter));
        /// <summary>
        /// Each pw_notes_3 rule word has a _plural twin, such as pw_notes_3_digit and
        /// pw_notes_3_digit_plural. Nothing here chooses between them, so the caller picks one, and
        /// both entries must exist in the resources.
        /// </summary>
        public static string pw_notes_3_capital_letter_plural => AppSession.AppResources.GetString(nameof(pw_notes_3_capital_letter_plural));
        public static string pw_notes_3_digit => AppSession.AppResources.GetString(nameof(pw_notes_3_digit));
        public static string pw_notes_3_digit_plural => AppSession.AppResources.GetString(nameof(pw_notes_3_digit_plural));
        public static string pw_notes_3_end => AppSession.AppResources.GetString(nameof(pw_notes_3_end));
        public static string pw_notes_3_lowercase => AppSession.AppResources.GetString(nameof(pw_notes_3_lowercase));
        public static string pw_notes_3_lowercase_plural => AppSession.AppResources.GetString(nameof(pw_notes_3_lowercase_plural));
        public static string pw_notes_3_must_be => AppSession.AppResources.GetString(nameof(pw_notes_3_must_be));
        public static string pw_notes_3_period => AppSession.AppResources.GetString(nameof(pw_notes_3_period));
        public static string pw_notes_3_special_character => AppSession.AppResources.GetString(nameof(pw_notes_3_special_character));
        public static string pw_notes_3_special_character_plural => AppSession.AppResources.GetString(nameof(pw_notes_3_special_character_plural));
        /// <summary>
        /// pw_notes_3_start_new_2 also has a _plural twin, while pw_notes_3_start_new_1 has none.
        /// </summary>
        public static string pw_notes_3_start_new_1 => AppSession.AppResources.GetString(nameof(pw_notes_3_start_new_1));
        public static string pw_notes_3_start_new_2 => AppSession.AppResources.GetString(nameof(pw_notes_3_start_new_2));
        public static string pw_notes_3_start_new_2_plural => AppSession.AppResources.GetString(nameof(pw_notes_3_start_new_2_plural));
        /// <summary>
        /// pw_notes_4 has no position suffix and is read as a single key.
        /// </summary>
        public static string pw_notes_4 => AppSession.AppResources.GetString(nameof(pw_notes_4));
    }
}
