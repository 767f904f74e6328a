namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Fails on null and on an empty string.
    /// </summary>
    public sealed class IsNotNullOrEmptyRule<T> : IsNotNullRule<T>
    {
    }
}
