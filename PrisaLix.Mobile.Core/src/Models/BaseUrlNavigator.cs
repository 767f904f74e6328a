using System.Collections.Specialized;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Navigator base that only holds the URL and parameters; derived classes do the parsing in
    /// Initialize.
    /// </summary>
    public abstract class BaseUrlNavigator : IUrlNavigator
    {
        /// <summary>
        /// Never assigned here, so Url returns null unless a derived class sets it.
        /// </summary>
        private string _urlString;
        private NameValueCollection _parameters;

        /// <summary>
        /// Initializes the navigator.
        /// </summary>
        protected abstract void Initialize();

        /// <summary>
        /// Gets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url
        {
            get => _urlString;
            protected set => _urlString = value;
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        public NameValueCollection Parameters
        {
            get => _parameters;
            protected set => _parameters = value;
        }
    }
}
