using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The state of a screen's dropdown menu: whether its list is open.
    /// </summary>
    public sealed class DropdownMenuOptions : MvxNotifyPropertyChanged
    {
        private bool _isDropdownExpanded;

        public bool IsDropdownExpanded
        {
            get => _isDropdownExpanded;
            set => SetProperty(ref _isDropdownExpanded, value);
        }
    }
}
