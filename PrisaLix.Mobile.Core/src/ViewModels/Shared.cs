/*
 * Keeps one phone number per account in the device preferences, so a contact-updated message shows
 * only when the account's available number differs from the one recorded.
 * ShouldShowContactSuccessMessage records the number the first time it sees an account, and shows
 * nothing then. When it answers true it does not update the record, so the same answer repeats
 * until MarkReadForAccount stores the new number.
 */
using PrisaLix.Mobile.Api.Models.Response;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Helpers the screens share.
    /// </summary>
    public static class Shared
    {
        public static class Dependency
        {
            public static class AccountHelper
            {
                /// <summary>
                /// Tells once when an account's phone number has changed since it was last shown.
                /// </summary>
                public static class Contact
                {
                    private const string KeyPrefix = "ContactShown_";

                    /// <summary>
                    /// The contact is dereferenced at once, so it must not be null. Both out values
                    /// are set before either return.
                    /// </summary>
                    public static bool ShouldShowContactSuccessMessage(string accountNumber, ContactInfo contact, out string newFriendlyMessageContact, out string newNumberForServer)
                    {
                        newNumberForServer = contact.AvailablePhoneNumber;
                        // The message names the phone the number is kept as.
                        newFriendlyMessageContact = newNumberForServer == contact.HomePhone ? Constants.Strings.payoff_Home_Hint
                            : newNumberForServer == contact.WorkPhone ? Constants.Strings.payoff_Work_Hint : Constants.Strings.payoff_Cell_Hint;
                        // The key is the prefix plus the account number. Null means nothing has
                        // been recorded for this account yet.
                        var shown = Preferences.Get(KeyPrefix + accountNumber, null);
                        if (shown == null)
                        {
                            // On first sight the current number is stored, so only a later change
                            // can bring up the message.
                            MarkReadForAccount(accountNumber, newNumberForServer);
                            return false;
                        }

                        // True only for a non-null number that differs from the one recorded. A
                        // null available number never shows the message.
                        return newNumberForServer != null && shown != newNumberForServer;
                    }

                    public static void MarkReadForAccount(string accountNumber, string numberForServer)
                    {
                        // A null number is stored as empty text, so the key still counts as
                        // recorded on the next call.
                        Preferences.Set(KeyPrefix + accountNumber, numberForServer ?? string.Empty);
                    }
                }
            }
        }
    }
}
