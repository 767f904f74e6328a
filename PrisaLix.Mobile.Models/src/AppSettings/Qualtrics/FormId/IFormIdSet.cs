/*
 * The four form identifiers, readable from one brand's FormIdSet or from brand-resolved FormIds.
 */
namespace PrisaLix.Mobile.Models.AppSettings.Qualtrics.FormId
{
    public interface IFormIdSet
    {
        string AlwaysOn { get; }
        string AppReview { get; }
        string ProjectId { get; }
        string Voc { get; }
    }
}
