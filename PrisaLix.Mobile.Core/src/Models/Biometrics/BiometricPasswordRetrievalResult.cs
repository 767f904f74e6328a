namespace PrisaLix.Mobile.Core.Models.Biometrics
{
    using System.Runtime.CompilerServices;
    using Enums;

    /// <summary>
    /// Represents the result from a call to retrieve the password after authenticating the user biometrically.
    /// </summary>
    public sealed class BiometricPasswordRetrievalResult
    {
        #region Fields

        /// <summary>
        /// Holds the outcome of the biometric step; the password field is read alongside it and is
        /// not checked against it here.
        /// </summary>
        private readonly BiometricAuthenticationResultStatus _status;
        private readonly string _password;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BiometricPasswordRetrievalResult"/> class.
        /// </summary>
        /// <param name="status">
        /// Indicates why the authentication attempt succeeded or failed.
        /// </param>
        /// <param name="password">
        /// The retrieved password.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BiometricPasswordRetrievalResult(BiometricAuthenticationResultStatus status, string password)
        {
            // No check ties status to password, so a failed status may still carry a password and
            // a success may carry null.
            _status = status;
            // The password is kept as given, with no copying, trimming or null check, and stays in
            // memory for the life of this object.
            _password = password;
        }

        /// <summary>
        /// Gets why the biometric authentication was a success or failure.
        /// </summary>
        /// <value>
        /// The result of the biometric authentication attempt.
        /// </value>
        public BiometricAuthenticationResultStatus Status => _status;

        /// <summary>
        /// Gets the retrieved password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password => _password;
    }
}
