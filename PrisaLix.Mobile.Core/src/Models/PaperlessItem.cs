/*
 * A bindable paperless card whose title, sub text and button text notify views when changed.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class PaperlessItem : MvxNotifyPropertyChanged
    {
        private string _title;
        private string _subText;
        private string _buttonText;

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string SubText { get => _subText; set => SetProperty(ref _subText, value); }

        public string ButtonText { get => _buttonText; set => SetProperty(ref _buttonText, value); }

        /// <summary>
        /// Shows the action only once a command is assigned, whatever the button text.
        /// </summary>
        public bool HasAction => ActionCommand != null;

        public IMvxAsyncCommand ActionCommand { set; get; }
    }
}
