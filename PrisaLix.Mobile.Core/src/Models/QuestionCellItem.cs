/*
 * Holds one question row for a list: its numeric id, question text and accessibility id, all plain
 * settable values with no checks.
 */
using PrisaLix.Mobile.Core.ViewModels.DTO;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class QuestionCellItem
    {
        private int _id;
        private string _question;
        private string _accessibilityId;

        public int ID { get => _id; set => this._id = value; }
        public string Question { get => _question; set => this._question = value; }
        public string AccessibilityId { get => _accessibilityId; set => this._accessibilityId = value; }
    }
}
