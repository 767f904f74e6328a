using MvvmCross.Plugin.Messenger;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Models.Content;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for content such as banners and forms, built on the content service and the local
    /// data store.
    /// </summary>
    public sealed class ContentMediator : BaseMediator, IContentMediator
    {
        private readonly IContentService _contentService;
        private readonly IDataStore _dataStore;
    }
}
