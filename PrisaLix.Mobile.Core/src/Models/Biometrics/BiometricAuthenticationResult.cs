namespace PrisaLix.Mobile.Core.Models.Biometrics
{
    using System.Runtime.CompilerServices;
    using Enums;

    /// <summary>
    /// Represents the result from a call to authenticate the user biometrically.
    /// </summary>
    public sealed class BiometricAuthenticationResult
    {
        #region Fields

        /// <summary>
        /// Derived once from the status in the constructor, so it always agrees with the status and
        /// cannot be set on its own.
        /// </summary>
        private readonly bool _authenticated;
        private readonly BiometricAuthenticationResultStatus _status;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BiometricAuthenticationResult"/> class.
        /// </summary>
        /// <param name="status">
        /// Indicates why the authentication attempt succeeded or failed.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BiometricAuthenticationResult(BiometricAuthenticationResultStatus status)
        {
            // Only the Succeeded status counts as authenticated; every other status, including any
            // added to the enum later, yields false.
            _authenticated = status == BiometricAuthenticationResultStatus.Succeeded;
            // Both fields are readonly, so a result never changes after it is built and can be
            // handed between callers as is.
            _status = status;
        }

        /// <summary>
        /// Gets a value indicating whether or not the user authenticated successfully.
        /// </summary>
        /// <value>
        /// The authenticated.
        /// </value>
        public bool Authenticated => _authenticated;

        /// <summary>
        /// Gets why the biometric authentication was a success or failure.
        /// </summary>
        /// <value>
        /// The result of the biometric authentication attempt.
        /// </value>
        public BiometricAuthenticationResultStatus Status => _status;
    }
}
