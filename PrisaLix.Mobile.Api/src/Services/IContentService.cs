/*
 * Declares fetching banner messages and legal documents, and a write-only BuildUrl delegate whose
 * type is nested in ContentService.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IContentService
    {
        ContentService.UrlBuilderDelegate BuildUrl { set; }
        Task<List<BannerMessagesResponse>> GetBannerMessagesAsync(CancellationToken cancelationToken);
        Task<List<DocumentCenterForm>> GetLegalDocumentsAsync(CancellationToken cancelationToken);
    }
}
