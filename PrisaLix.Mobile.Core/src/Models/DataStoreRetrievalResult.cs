using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Class that Contains DataStore retrieval return information.
    /// </summary>
    public sealed class DataStoreRetrievalResult
    {
        #region Constructors

        public DataStoreRetrievalResult()
        {
        }

        public DataStoreRetrievalResult(DataStoreRetrievalResultStatus status, string data)
        {
            Status = status;
            _isSuccess = status == DataStoreRetrievalResultStatus.Success;
            _data = data;
        }

        #endregion

        #region Properties

        public DataStoreRetrievalResultStatus Status { get; private set; }

        public DataStoreRetrievalResultErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Data Retrieved from DataStore
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public string Data { get => _data; set => _data = value; }

        /// <summary>
        /// Whether the Retrieval was a Success or not
        /// </summary>
        /// <value>
        /// The is success.
        /// </value>
        public bool IsSuccess { get => _isSuccess; set => _isSuccess = value; }

        /// <summary>
        /// Whether or not biometrics failed
        /// </summary>
        /// <value>
        /// The authentication failed.
        /// </value>
        public bool AuthFailed { get => _authFailed; set => _authFailed = value; }

        /// <summary>
        /// Gets or sets the biometrics used.
        /// </summary>
        /// <value>
        /// The biometrics used.
        /// </value>
        public DeviceBiometrics BiometricsUsed { get => _biometricsUsed; set => _biometricsUsed = value; }

        public void SetFailure(DataStoreRetrievalResultStatus status)
        {
            Status = status;
            _isSuccess = false;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Data is only meaningful when IsSuccess is true.
        /// </summary>
        private string _data;
        private bool _isSuccess;
        /// <summary>
        /// AuthFailed records a failed biometric check as separate from other kinds of failure.
        /// </summary>
        private bool _authFailed;
        /// <summary>
        /// Records which biometric method was used for this retrieval.
        /// </summary>
        private DeviceBiometrics _biometricsUsed;

        #endregion
    }
}
