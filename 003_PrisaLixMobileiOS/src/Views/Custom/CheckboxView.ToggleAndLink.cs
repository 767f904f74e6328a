using System;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class CheckboxView
    {
        private readonly ViewCommand _onToggled = new ViewCommand();
        private readonly ViewCommand _hyperLinkTap = new ViewCommand();
        private UITapGestureRecognizer _hyperLinkGesture;

        public CheckboxView(bool isChecked)
            : this(null, null)
        {
            Checked = isChecked;
        }

        /// <summary>
        /// Raised when the user ticks or unticks the box; Selected then holds the state.
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// The ticked state, as the screens that name it Selected bind it.
        /// </summary>
        public bool Selected
        {
            get => Checked;
            set => Checked = value;
        }

        /// <summary>
        /// The box itself, for bindings to its state (BindOnChecked()).
        /// </summary>
        public CheckboxView Checkbox => this;

        /// <summary>
        /// The page a tap on the text opens, when set.
        /// </summary>
        public string LinkUrl { get; set; }

        /// <summary>
        /// Makes a tap on the text run HyperLinkTapGesture()'s command and open LinkUrl.
        /// </summary>
        public bool HyperLinkIsAvailable
        {
            set
            {
                if (value && _hyperLinkGesture == null)
                {
                    _hyperLinkGesture = new UITapGestureRecognizer(OnHyperLinkTapped);
                    TextView.UserInteractionEnabled = true;
                    TextView.AddGestureRecognizer(_hyperLinkGesture);
                }
                else if (!value && _hyperLinkGesture != null)
                {
                    TextView.RemoveGestureRecognizer(_hyperLinkGesture);
                    _hyperLinkGesture = null;
                }
            }
        }

        /// <summary>
        /// The command run with the new state when the user toggles the box.
        /// </summary>
        public ViewCommand OnToggled() => _onToggled;

        /// <summary>
        /// The command run when the user taps the text (see HyperLinkIsAvailable).
        /// </summary>
        public ViewCommand HyperLinkTapGesture() => _hyperLinkTap;

        public string BindOnChecked() => nameof(Checked);

        private void OnToggledByUser()
        {
            _onToggled.Execute(_checked);
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnHyperLinkTapped()
        {
            _hyperLinkTap.Execute(null);
            if (!string.IsNullOrEmpty(LinkUrl))
                UIApplication.SharedApplication.OpenUrl(new NSUrl(LinkUrl));
        }
    }
}
