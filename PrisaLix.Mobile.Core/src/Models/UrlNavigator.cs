using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.WebNavigations;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Class UrlNavigator.
    /// </summary>
    public abstract class UrlNavigator : IUrlNavigator
    {
        /// <summary>
        /// Set once in the constructor; parameters and validity may change later through protected
        /// setters.
        /// </summary>
        private readonly string _urlString;
        private NameValueCollection _parameters;
        private bool _isValid;
        /// <summary>
        /// Initializes a new instance of the <see cref="UrlNavigator"/> class.
        /// </summary>
        /// <param name="url">The URL.</param>
        public UrlNavigator(string url)
        {
            _urlString = url;
            SetParameters(url);
        }

        /// <summary>
        /// Parses the parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        protected abstract void ParseParameters(NameValueCollection parameters);

        /// <summary>
        /// Parses the parameters read from the URL.
        /// </summary>
        protected void Initialize()
        {
            ParseParameters(_parameters);
        }

        /// <summary>
        /// Gets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url => _urlString;
        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        public NameValueCollection Parameters
        {
            get => _parameters;
            protected set => _parameters = value;
        }

        /// <summary>
        /// Gets a value indicating whether the url is valid
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get => _isValid;
            protected set => _isValid = value;
        }

        /// <summary>
        /// The request to follow this link: the link as given, and whether it could be read.
        /// </summary>
        public UrlNavigationRequest NavigateTo() => new UrlNavigationRequest(Url, Url, IsValid);

        /// <summary>
        /// Opens the screen the link sets out; a link the app has no screen for opens nothing.
        /// </summary>
        public virtual Task OpenAsync() => Task.CompletedTask;

        /// <summary>
        /// Sets the name value collection from URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        private void SetParameters(string url)
        {
            try
            {
                // Takes the text after the last '?'. With no '?' the whole URL is decoded as the
                // encoded part.
                var base64UriPath = url.Split('?').Last();
                // The encoded text is split on the PreBase64Splitter constant before being read as
                // name/value pairs.
                _parameters = base64UriPath.FromBase64NameValueCollection(Constants.UrlNavigation.PreBase64Splitter);
                this._isValid = true;
            }
            catch
            {
                this._isValid = false;
            }
        }
    }
}
