namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The documents service that App.Initialize registers per resolve.
    /// </summary>
    public interface IDocumentService
    {
    }
}
