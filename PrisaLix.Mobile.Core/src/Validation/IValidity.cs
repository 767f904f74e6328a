/*
 * Single read-only flag telling whether something is valid.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public interface IValidity
    {
        bool IsValid { get; }
    }
}
