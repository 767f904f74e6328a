/*
 * Holds a card-suffix text with a {lastFourDigits} placeholder left for the caller to replace.
 */
namespace PrisaLix.Mobile.iOS.Constants
{
    public static class DebitCardSuffixConstants
    {
        public const string endsInNumbersOnly = "ending in {lastFourDigits}";
    }
}
