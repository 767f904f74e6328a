namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Whether calls to the API are held back after repeated failures.
    /// </summary>
    public sealed class ApiCircuitBreaker
    {
        public bool IsCircuitBroken { get; set; }
    }
}
