using System.Windows.Input;
using UIKit;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Core.Models;
using PureLayout.Net;
using static PrisaLix.Mobile.iOS.UIColorsFormatter;

/// <summary>
/// Used in Extended Phone Security
/// </summary>
namespace PrisaLix.Mobile.iOS.Views.Custom
{ 
    /// <summary>
    /// Selectable tile showing a masked phone number. A tap toggles Data.IsSelected and a check
    /// icon.
    /// </summary>
    public sealed class ChoiceItemView : BorderedView
    {
        private readonly UIGestureRecognizer TapGesture;
        private ICommand _clickCommand = null;
        private bool _isSelected;

        public UIImageView SelectedIcon = new UIImageView
        {
            Image = UIImage.FromBundle("ExtendPhoneSelectCircle"),
            Hidden = true,
            Layer = { MasksToBounds = false }
        };

        public UILabel NameLabel = new UILabel
        {
            TextAlignment = UITextAlignment.Center
        };

        public ICommand ClickCommand
        {
            get => _clickCommand;
            set { _clickCommand = value; }
        }

        public ChoiceItemViewData Data { get; private set; }

        public bool IsSelected
        {
            set
            {
                _isSelected = value;
                UpdateSelectedState();
            }
        }

        /// <summary>
        /// Constructor will attach the pre-existing choice data to this view to display
        /// </summary>
        /// <param name="data"></param>
        public ChoiceItemView(ChoiceItemViewData data) : base()
        {
            Data = data;

            TapGesture = new UITapGestureRecognizer(OnTap);

            CreateView();
            CreateConstraints();
            UpdateSelectedState();
            SendSelection();
        }

        public ChoiceItemView(string accessibilityId, ChoiceItemViewData data) : this(data)
        {
            AccessibilityIdentifier = accessibilityId;
        }

        /// <summary>
        /// A tile showing a title with a subtitle under it.
        /// </summary>
        public ChoiceItemView(string title, string subtitle) : this(new ChoiceItemViewData(title, null, false) { Description = subtitle })
        {
            NameLabel.Text = title;
            SubtitleLabel.Text = subtitle;
        }

        public UILabel SubtitleLabel = new UILabel
        {
            TextAlignment = UITextAlignment.Center,
            Lines = 0
        };

        public UIImageView IconImageView = new UIImageView
        {
            ContentMode = UIViewContentMode.ScaleAspectFit
        };

        /// <summary>
        /// The icon shown at the tile's leading edge.
        /// </summary>
        public UIImage IconImage
        {
            get => IconImageView.Image;
            set => IconImageView.Image = value;
        }

        // This function is overridden to add a touch gesture to the view when it is added to the screen
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);

            // Runs on every move, including removal, when newsuper is null.
            AddGestureRecognizer(TapGesture);
        }

        //This is to remove the tapgesture from the screen when the view is not on the screen
        public sealed override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            RemoveGestureRecognizer(TapGesture);
        }

        protected sealed override void CreateView()
        {
            AddSubview(SelectedIcon);
            AddSubview(IconImageView);
            AddSubview(NameLabel);
            AddSubview(SubtitleLabel);

            // Tiles are at least 100 pt tall.
            this.SetMinimumHeightConstraint(100);
        }

        protected sealed override void CreateConstraints()
        {
            NameLabel.AutoSetDimensions(new CoreGraphics.CGSize(150, 35));

            // The icon sits 10 pt above the top edge and 20 pt past the trailing edge. Its layer
            // does not mask, but a clipping parent would still cut it off.
            SelectedIcon.AutoPinEdge(ALEdge.Top, ALEdge.Top, this, -10);
            SelectedIcon.AutoPinEdge(ALEdge.Trailing, ALEdge.Trailing, this, 20);
            SelectedIcon.AutoMatchDimension(ALDimension.Height, ALDimension.Height, this, 0.75f);
            SelectedIcon.AutoMatchDimension(ALDimension.Width, ALDimension.Width, this, 0.15f);

            NameLabel.AutoPinEdge(ALEdge.Left, ALEdge.Left, this);
            NameLabel.AutoPinEdge(ALEdge.Right, ALEdge.Right, this);
            NameLabel.AutoPinEdge(ALEdge.Top, ALEdge.Top, this);

            IconImageView.AutoPinEdge(ALEdge.Left, ALEdge.Left, this, 16);
            IconImageView.AutoPinEdge(ALEdge.Top, ALEdge.Top, this, 16);
            SubtitleLabel.AutoPinEdge(ALEdge.Top, ALEdge.Bottom, NameLabel);
            SubtitleLabel.AutoPinEdge(ALEdge.Left, ALEdge.Left, this);
            SubtitleLabel.AutoPinEdge(ALEdge.Right, ALEdge.Right, this);
        }

        /// <summary>
        /// The haptic plays only when the tile becomes selected.
        /// </summary>
        private void UpdateSelectedState()
        {
            SelectedIcon.Hidden = !_isSelected;

            if (_isSelected == true)
                TapticEngine.SetNotification(CustomTapticNotification.NotificationSuccess);
        }

        //This function is attached to the gesture and force a toggle on the selection or non selection of the choice item.
        private void OnTap()
        {
            // Data is the source of truth. The shared data object is changed, and the view state
            // is copied from it.
            Data.IsSelected = !Data.IsSelected;

            _isSelected = Data.IsSelected;

            UpdateSelectedState();

            // The command receives the new selection state.
            _clickCommand?.Execute(_isSelected);

            // The label text is refreshed on each tap.
            SendSelection();
        }

        //This function updates the label to show the phone number of the selected choice.
        private void SendSelection()
        {
            var type = Data.PinSelectionType;

            // The type of the phone number selection
            switch (type)
            {
                case ExtendedPhoneType.ExtendedPhoneType_Changed:
                    NameLabel.Text = string.Format("***-***-{0}", Data.Description);
                    NameLabel.TextColor = _INPUT_TEXT_COLOR;
                    break;
                case ExtendedPhoneType.ExtendedPhoneType_Existing:
                    NameLabel.Text = string.Format("***-***-{0}", Data.Description);
                    NameLabel.TextColor = _INPUT_TEXT_COLOR;
                    break;
                case ExtendedPhoneType.ExtendedPhoneType_Delete:
                    NameLabel.Text = string.Format("***-***-{0}", Data.Description);
                    NameLabel.TextColor = _EXTENDED_PHONE_BUTTON_TEXT_COLOR.GetMappedColor();
                    break;
                default:
                    break;
            }
        }
    }
}
