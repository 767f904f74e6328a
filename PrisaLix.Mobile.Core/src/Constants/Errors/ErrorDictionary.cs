/*
 * Base for error tables mapping an error-condition type to the notification shown for it;
 * subclasses supply the map, and the culture resource provider is resolved from GenericServices on
 * first use, then cached.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Constants.Errors
{
    public abstract class ErrorDictionary<TErrorCondition>
    {
        private ICultureResourceProvider _cultureResourceProvider;

        public abstract Dictionary<TErrorCondition, Models.NotificationItem> Dictionary { get; }

        protected ICultureResourceProvider CultureResourceProvider =>
            _cultureResourceProvider ?? (_cultureResourceProvider = GenericServices.GetService<ICultureResourceProvider>());
    }
}
