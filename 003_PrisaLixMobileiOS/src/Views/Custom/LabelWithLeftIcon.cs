using System;
using System.Windows.Input;
using PrisaLix.Mobile.iOS.Style;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Helpers;
using CoreGraphics;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    // This class takes a string (and image name)/image (and label/iconImageView accesssibility ids) and
    // hardcodes a label-image combo side-by-side.  Icon can be centered vertically and horizontally
    // or just have a label fill to the right of the icon.
    public sealed partial class LabelWithLeftIcon : UIView
    {
        #region Properties

        public UIImageView IconImageView;
        private UIGestureRecognizer ButtonGesture;

        public UILabel Label;
        private bool _isIconCentered;
        private bool _isClickable;

        private string _imageFileName;

        private ICommand _commandValue;

        /// <summary>
        /// Sets bounds directly; these sizes become constraints in CreateConstraints, so they must
        /// be set before init.
        /// </summary>
        public nfloat ImageHeight
        {
            set { IconImageView.Bounds = new CGRect(0, 0, IconImageView.Bounds.Width, value); }
        }

        public nfloat ImageWidth
        {
            set { IconImageView.Bounds = new CGRect(0, 0, value, IconImageView.Bounds.Height); }
        }

        public nfloat ImageLabelSpacing
        {
            // Each set adds another constraint; setting it twice leaves both in place.
            set { this.AddConstraints(IconImageView.ToLeftOf(Label, value)); }
        }

        public string ImageFileName
        {
            set
            {
                _imageFileName = value;
                IconImageView.Image = UIImageHelper.GetImageCapImage(_imageFileName);
            }
        }

        public UIImage Image
        {
            set { IconImageView.Image = value; }
        }

        public ICommand ClickCommand { set => _commandValue = value; }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="image">defines icon</param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        /// <param name="isClickable">is clickable</param>
        /// <summary>
        /// Made inside the parent, without an icon.
        /// </summary>
        public LabelWithLeftIcon(UIView parent)
            : this((UIImage)null, false, false)
        {
            ParentedViews.AddTo(this, null, null, parent);
        }

        public LabelWithLeftIcon(UIImage image, bool isIconCentered, bool isClickable)
        {
            IconImageView = new UIImageView(image);
            Label = new UILabel();
            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            init();
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="accessibilityIdIconImageView">defines icon accessibility id</param>
        /// <param name="accessibilityIdLabel">defines label accessibility id </param>
        /// <param name="imageName">defines icon image name from Info.XCAssets folder (capped) </param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        public LabelWithLeftIcon(string accessibilityIdIconImageView, string accessibilityIdLabel, string imageName, bool isIconCentered, bool isClickable)
        {
            _imageFileName = imageName;

            IconImageView = new UIImageView
            {
                AccessibilityIdentifier = accessibilityIdIconImageView,
                Image = UIImageHelper.GetImageCapImage(imageName)
            };

            Label = new UILabel
            {
                AccessibilityIdentifier = accessibilityIdLabel
            };

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            init();
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="accessibilityIdIconImageView">defines icon accessibility id</param>
        /// <param name="accessibilityIdLabel">defines label accessibility id</param>
        /// <param name="image">defines icon</param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        public LabelWithLeftIcon(string accessibilityIdIconImageView, string accessibilityIdLabel, UIImage image, bool isIconCentered, bool isClickable)
        {
            IconImageView = new UIImageView(image)
            {
                AccessibilityIdentifier = accessibilityIdIconImageView
            };

            Label = new UILabel
            {
                AccessibilityIdentifier = accessibilityIdLabel
            };

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            init();
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="imageName">defines icon image name from Info.XCAssets folder (capped) </param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        /// <param name="imageHeight">height for image</param>
        /// <param name="imageWidth">width for image</param>
        /// <param name="imageLabelSpacing">image to label spacing</param>
        public LabelWithLeftIcon(string imageName, bool isIconCentered, bool isClickable, nfloat imageHeight, nfloat imageWidth, nfloat imageLabelSpacing)
        {
            _imageFileName = imageName;

            IconImageView = new UIImageView
            {
                Image = UIImageHelper.GetImageCapImage(imageName)
            };

            Label = new UILabel();

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            // Sizes are set before init, so CreateConstraints reads them from the bounds; the
            // spacing after it, once the icon and label are subviews.
            ImageHeight = imageHeight;
            ImageWidth = imageWidth;

            init();
            ImageLabelSpacing = imageLabelSpacing;
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="image">defines icon</param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        /// <param name="imageHeight">height for image</param>
        /// <param name="imageWidth">width for image</param>
        /// <param name="imageLabelSpacing">image to label spacing</param>
        public LabelWithLeftIcon(UIImage image, bool isIconCentered, bool isClickable, nfloat imageHeight, nfloat imageWidth, nfloat imageLabelSpacing)
        {
            IconImageView = new UIImageView(image);

            Label = new UILabel();

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            ImageHeight = imageHeight;
            ImageWidth = imageWidth;

            init();
            ImageLabelSpacing = imageLabelSpacing;
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="accessibilityIdIconImageView">defines icon accessibility id</param>
        /// <param name="accessibilityIdLabel">defines label accessibility id </param>
        /// <param name="imageName">defines icon image name from Info.XCAssets folder (capped) </param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        /// <param name="imageHeight">height for image</param>
        /// <param name="imageWidth">width for image</param>
        /// <param name="imageLabelSpacing">image to label spacing</param>
        public LabelWithLeftIcon(string accessibilityIdIconImageView, string accessibilityIdLabel, string imageName, bool isIconCentered, bool isClickable, nfloat imageHeight, nfloat imageWidth, nfloat imageLabelSpacing)
        {
            _imageFileName = imageName;

            IconImageView = new UIImageView
            {
                AccessibilityIdentifier = accessibilityIdIconImageView,
                Image = UIImageHelper.GetImageCapImage(imageName)
            };

            Label = new UILabel
            {
                AccessibilityIdentifier = accessibilityIdLabel
            };

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            ImageHeight = imageHeight;
            ImageWidth = imageWidth;

            init();
            ImageLabelSpacing = imageLabelSpacing;
        }

        /// <summary>
        /// Creates Label with Left Icon
        /// </summary>
        /// <param name="accessibilityIdIconImageView">defines icon accessibility id</param>
        /// <param name="accessibilityIdLabel">defines label accessibility id </param>
        /// <param name="image">defines icon</param>
        /// <param name="isIconCentered">defines whether or not the icon is centered (when the ImageView and Label containers are taller than the ImageView is tall)</param>
        /// <param name="imageHeight">height for image</param>
        /// <param name="imageWidth">width for image</param>
        /// <param name="imageLabelSpacing">image to label spacing</param>
        public LabelWithLeftIcon(string accessibilityIdIconImageView, string accessibilityIdLabel, UIImage image, bool isIconCentered, bool isClickable, nfloat imageHeight, nfloat imageWidth, nfloat imageLabelSpacing)
        {
            IconImageView = new UIImageView(image)
            {
                AccessibilityIdentifier = accessibilityIdIconImageView
            };

            Label = new UILabel
            {
                AccessibilityIdentifier = accessibilityIdLabel
            };

            _isIconCentered = isIconCentered;
            _isClickable = isClickable;

            ImageHeight = imageHeight;
            ImageWidth = imageWidth;

            init();
            ImageLabelSpacing = imageLabelSpacing;
        }
        #endregion

        /// <summary>
        /// Runs CreateView and CreateConstraints again only when the parts are no longer its
        /// subviews; the run made at construction keeps them, so a move adds nothing twice.
        /// </summary>
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            if (newsuper != null && Label.Superview != this)
            {
                CreateView();
                CreateConstraints();
            }
        }

        /// <summary>
        /// A detached view keeps its parts, so a later move can rebuild from them; they are let go
        /// when the view is disposed.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IconImageView = null;
                Label = null;
                _imageFileName = null;
            }
            base.Dispose(disposing);
        }

        private void init()
        {
            CreateView();
            CreateConstraints();
        }

        private void CreateView()
        {
            if (_isIconCentered)
                IconImageView.ContentMode = UIViewContentMode.Center;
            else
                IconImageView.ContentMode = UIViewContentMode.ScaleToFill;

            // We expect this to be used inside table cells
            IconImageView.BackgroundColor = MobileStyle.BaseTheme.BackgroundColor;

            // Zero lines lets the label wrap to as many lines as needed.
            Label.Lines = 0;
            MobileStyle.BaseTheme.StyleLabel().BigTextLabelStyle(Label);



            AddSubviews(Label, IconImageView);


            // Only clickable instances get the tap recognizer.
            if (!_isClickable) return;
            UserInteractionEnabled = true;
            ButtonGesture = new UITapGestureRecognizer(() => OnTap());
            AddGestureRecognizer(ButtonGesture);
        }

        private void CreateConstraints()
        {
            // We currently handle the the fact that the width of the
            // label can vary - Wordwrap - based on whether it is centered

            if (_isIconCentered) //let's the icon size it's row
            {
                // Centred: the icon keeps at least its bounds size and the label sets the row
                // height between small insets.
                this.AddConstraints
                (
                IconImageView.Height().GreaterThanOrEqualTo(IconImageView.Bounds.Height),
                IconImageView.Width().GreaterThanOrEqualTo(IconImageView.Bounds.Width),
                IconImageView.AtLeftOf(this),
                IconImageView.AtTopOf(this, PaddingConstants.Default),

                Label.AtRightOf(this).Minus(PaddingConstants.Default),
                Label.AtTopOf(this, PaddingConstants.XSmall),
                Label.AtBottomOf(this, -PaddingConstants.XSmall)
                );
            }
            else //Label sizes the row
            {
                // Not centred: the icon has exactly its bounds size and nothing pins the label's
                // bottom, so the row height comes from elsewhere.
                this.AddConstraints
                (
                IconImageView.Height().EqualTo(IconImageView.Bounds.Height),
                IconImageView.Width().EqualTo(IconImageView.Bounds.Width),
                IconImageView.AtLeftOf(this),
                IconImageView.AtTopOf(this, PaddingConstants.Default),

                Label.AtRightOf(this).Minus(PaddingConstants.Default),
                Label.AtTopOf(this, PaddingConstants.Default)
                );
            }
        }

        private void OnTap()
        {
            // A local copy, so a command replaced during the call is not half-read; a null command
            // does nothing.
            var command = _commandValue;
            command?.Execute(null);
        }
    }
}
