using PrisaLix.Mobile.Core.ViewModels.DTO;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Question row holding an id, question text and accessibility id, all settable after
    /// construction.
    /// </summary>
    public sealed class QuestionCellItem
    {
        private int _id;
        private string _question;
        private string _accessibilityId;

        public int ID { set => this._id = value; }
        public string Question { set => this._question = value; }
        public string AccessibilityId { set => this._accessibilityId = value; }
    }
}
