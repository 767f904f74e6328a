using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Profile
{
    /// <summary>
    /// One notification preference type as a cell shows it: a title (or a fallback label), a
    /// description, and an email and a text switch.
    /// </summary>
    public sealed class PreferenceViewModel : MvxNotifyPropertyChanged
    {
        public string Title { get; set; }

        public string Label { get; set; }

        public bool ShowFallbackLabel { get; set; }

        public bool ShowEmailSwitch { get; set; }

        public bool ShowTextSwitch { get; set; }

        public PreferenceSwitchViewModel Email { get; set; }

        public PreferenceSwitchViewModel Text { get; set; }
    }

    /// <summary>
    /// One switch of a preference: its label, whether it is on, and how opaque it is drawn.
    /// </summary>
    public sealed class PreferenceSwitchViewModel : MvxNotifyPropertyChanged
    {
        private bool _toggleValue;

        public string SwitchLabel { get; set; }

        public bool ToggleValue
        {
            get => _toggleValue;
            set => SetProperty(ref _toggleValue, value);
        }

        public float Opacity { get; set; } = 1f;
    }
}
