using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a confirmation number reteuned from Dorrizo into a user friendly 
    /// account number.
    /// 
    /// Dorrizo returns a string that has the account's short lan number, which makes
    /// us lose some precision so we have to "guess" the account number by padding with 0s.
    /// </summary>
    public sealed class ConfirmationNumberConverter : MvxValueConverter<string, string>
    {
    }
}
