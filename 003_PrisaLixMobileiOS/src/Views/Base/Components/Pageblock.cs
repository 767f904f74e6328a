/*
 * Lays out a block made of an image, a stack of text labels and a stack of buttons inside the
 * inherited ContentStackView, and binds their text, visibility and taps to a PageblockModel.
 * Callers hand in the subviews through write-only properties and choose orientation, alignment and
 * fill in the constructor. CreateView orders the subviews by orientation. CreateConstraints picks
 * sizing rules from fill, then alignment, then orientation. CreateBindings wires each supplied
 * label and button to its model values. Whether the image is present and valid is checked again in
 * constraints and bindings, so a missing image changes the layout and skips its binding.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Enums.Components;
using PrisaLix.Mobile.Core.Models.Base.Components;
using PrisaLix.Mobile.iOS.Controls;
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using MvvmCross.Platforms.Ios.Binding;

namespace PrisaLix.Mobile.iOS.Views.Base.Components
{
    public sealed class Pageblock : BaseView<PageblockModel>
    {
        #region Fields

        /// <summary>
        /// Layout choices fixed at construction; CreateView and CreateConstraints switch on them.
        /// </summary>
        private ComponentFill _fill;
        private ComponentAlignment _alignment;
        private ComponentOrientation _orientation;

        /// <summary>
        /// Set only through the setters below. CreateElementIds dereferences the image, the four
        /// labels and the three buttons, and CreateView sets _buttonStack.Alignment, so these must
        /// be assigned before the base view runs those overrides.
        /// </summary>
        private UIImageView _imageView;
        private UIStackView _contentStack;
        private UIStackView _buttonStack;
        private PaddedLabel _eyebrowLabel;
        private PaddedLabel _headerLabel;
        private PaddedLabel _leadLabel;
        private PaddedLabel _bodyLabel;
        private PaddedButton _primaryButton;
        private PaddedButton _secondaryButton;
        private PaddedButton _tertiaryButton;

        #endregion

        #region Properties

        /// <summary>
        /// Write-only, like the nine properties after it: assigning it is how a caller hands this
        /// view to the block, and the block reads it back only through its field.
        /// </summary>
        public UIImageView ImageView
        {
            set
            {
                _imageView = value;
            }
        }

        public UIStackView ContentStack
        {
            set
            {
                _contentStack = value;
            }
        }

        public UIStackView ButtonStack
        {
            set
            {
                _buttonStack = value;
            }
        }

        public PaddedLabel EyebrowLabel
        {
            set
            {
                _eyebrowLabel = value;
            }
        }

        public PaddedLabel HeaderLabel
        {
            set
            {
                _headerLabel = value;
            }
        }

        public PaddedLabel LeadLabel
        {
            set
            {
                _leadLabel = value;
            }
        }

        public PaddedLabel BodyLabel
        {
            set
            {
                _bodyLabel = value;
            }
        }

        public PaddedButton PrimaryButton
        {
            set
            {
                _primaryButton = value;
            }
        }

        public PaddedButton SecondaryButton
        {
            set
            {
                _secondaryButton = value;
            }
        }

        public PaddedButton TertiaryButton
        {
            set
            {
                _tertiaryButton = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// With only orientation given, alignment defaults to top and fill to content, which sends
        /// CreateConstraints down its non-full branch.
        /// </summary>
        public Pageblock(ComponentOrientation orientation, ComponentAlignment alignment = ComponentAlignment.top, ComponentFill fill = ComponentFill.content)
        {
            _fill = fill;
            _alignment = alignment;
            _orientation = orientation;
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// For right the image goes in first and the text stack second. For left the text stack
        /// goes first. Up, down and any other value take the image-first order. The button stack is
        /// appended last in every case, with its buttons centered.
        /// </summary>
        protected sealed override void CreateView()
        {
            switch (_orientation)
            {
                case ComponentOrientation.right:
                    _imageView.TransferTo(ContentStackView);

                    _contentStack.TransferTo(ContentStackView);
                    break;

                case ComponentOrientation.left:
                    _contentStack.TransferTo(ContentStackView);

                    _imageView.TransferTo(ContentStackView);
                    break;

                default:
                    _imageView.TransferTo(ContentStackView);

                    _contentStack.TransferTo(ContentStackView);
                    break;
            }

            _buttonStack.Alignment = UIStackViewAlignment.Center;
            _buttonStack.TransferTo(ContentStackView);
        }

        /// <summary>
        /// Each identifier is built by concatenating a prefix, a role and a suffix before passing
        /// it to ViewModel.GetId. For example, the eyebrow label gets GetId of PageblockTextPrefix
        /// + Eyebrow + Text. ViewModel is dereferenced, so it must be set when this runs.
        /// </summary>
        protected sealed override void CreateElementIds()
        {
            _imageView.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockImage);
            _eyebrowLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockTextPrefix + ViewIdentifiers.Eyebrow + ViewIdentifiers.Text);
            _headerLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockTextPrefix + ViewIdentifiers.Header + ViewIdentifiers.Text);
            _leadLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockTextPrefix + ViewIdentifiers.Lead + ViewIdentifiers.Text);
            _bodyLabel.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockTextPrefix + ViewIdentifiers.Body + ViewIdentifiers.Text);
            _primaryButton.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockButtonPrefix + ViewIdentifiers.Primary + ViewIdentifiers.Button);
            _secondaryButton.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockButtonPrefix + ViewIdentifiers.Secondary + ViewIdentifiers.Button);
            _tertiaryButton.AccessibilityIdentifier = ViewModel.GetId(ViewIdentifiers.PageblockButtonPrefix + ViewIdentifiers.Tertiary + ViewIdentifiers.Button);
        }

        /// <summary>
        /// Constraints are chosen on three levels: fill first, then alignment, then orientation.
        /// Only full fill has its own branch; any other fill value goes through the alignment
        /// switch.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            switch (_fill)
            {
                case ComponentFill.full:

                    // Under full fill, only up, down, left and right add constraints; any other
                    // orientation leaves the block unconstrained here.
                    switch (_orientation)
                    {
                        case ComponentOrientation.up:
                        case ComponentOrientation.down:

                            // Without a usable image, the text stack takes the container's whole
                            // size. With one, the text stack shares the container's center and
                            // width, and its height is set relative to the container, leaving room
                            // for the image.
                            if (_imageView.IsNullOrUiImageViewWithInvalidImage())
                            {
                                _contentStack.WithSameSizing(ContentStackView);
                            }
                            else
                            {
                                _contentStack.WithSameCenterX(ContentStackView);
                                _contentStack.WithSameWidth(ContentStackView);

                                _imageView.WithSameCenterX(ContentStackView);
                                _contentStack.WithRelativeHeight(ContentStackView);
                            }

                            break;

                        case ComponentOrientation.left:
                        case ComponentOrientation.right:
                            // The same rule applies on the other axis. With an image, the text
                            // stack matches the container's height and center, and
                            // WithStandardWidthSplit divides the width. Without one, the text
                            // stack fills the container, here with an explicit 0f argument.
                            if (_imageView.IsNullOrUiImageViewWithInvalidImage())
                            {
                                _contentStack.WithSameSizing(ContentStackView, 0f);
                            }
                            else
                            {
                                _contentStack.WithSameCenterY(ContentStackView);
                                _contentStack.WithSameHeight(ContentStackView);

                                _imageView.WithSameCenterY(ContentStackView);
                                _contentStack.WithStandardWidthSplit(ContentStackView);
                            }

                            break;
                    }

                    break;

                default:
                    // Center alignment centers the text stack on the cross axis; every other
                    // alignment, top included, falls to the default case.
                    switch (_alignment)
                    {
                        case ComponentAlignment.center:
                            switch (_orientation)
                            {
                                case ComponentOrientation.up:
                                case ComponentOrientation.down:
                                    // Vertical layouts cap the text stack's width at the
                                    // container's instead of matching it, so the stack can be
                                    // narrower than the container and stay centered.
                                    _contentStack.WithSameCenterX(ContentStackView);
                                    _contentStack.WithAtMostWidth(ContentStackView);

                                    if (!_imageView.IsNullOrUiImageViewWithInvalidImage())
                                    {
                                        _imageView.WithSameCenterX(ContentStackView);
                                        _imageView.MakeContentImageSize();
                                    }

                                    break;

                                case ComponentOrientation.left:
                                case ComponentOrientation.right:
                                    _contentStack.WithSameCenterY(ContentStackView);
                                    _contentStack.WithAtMostHeight(ContentStackView);

                                    // The relative width on the text stack is added only when an
                                    // image is shown. Without one, the text stack has just a
                                    // center and a maximum height.
                                    if (!_imageView.IsNullOrUiImageViewWithInvalidImage())
                                    {
                                        _imageView.WithSameCenterY(ContentStackView);
                                        _imageView.MakeContentImageSize();

                                        _contentStack.WithRelativeWidth(ContentStackView);
                                    }

                                    break;
                            }
                            break;

                        default:
                            // For up and down, top and bottom alignment have no effect here: the
                            // constraints are the same as in the center case.
                            switch (_orientation)
                            {
                                case ComponentOrientation.up:
                                case ComponentOrientation.down:
                                    _contentStack.WithSameCenterX(ContentStackView);
                                    _contentStack.WithAtMostWidth(ContentStackView);

                                    if (!_imageView.IsNullOrUiImageViewWithInvalidImage())
                                    {
                                        _imageView.WithSameCenterX(ContentStackView);
                                        _imageView.MakeContentImageSize();
                                    }

                                    break;

                                case ComponentOrientation.left:
                                case ComponentOrientation.right:
                                    // Side-by-side layouts pin both views to the top edge for top
                                    // alignment; any other alignment reaching here pins them to
                                    // the bottom. Example: alignment bottom, orientation left and
                                    // fill content pin the text stack's and the image's bottoms to
                                    // the container, cap the text height, size the image to its
                                    // content and give the text stack a relative width.
                                    if (_alignment == ComponentAlignment.top)
                                    {
                                        _contentStack.WithSameTop(ContentStackView);
                                    }
                                    else
                                    {
                                        _contentStack.WithSameBottom(ContentStackView);
                                    }
                                    _contentStack.WithAtMostHeight(ContentStackView);

                                    if (!_imageView.IsNullOrUiImageViewWithInvalidImage())
                                    {
                                        if (_alignment == ComponentAlignment.top)
                                        {
                                            _imageView.WithSameTop(ContentStackView);
                                        }
                                        else
                                        {
                                            _imageView.WithSameBottom(ContentStackView);
                                        }
                                        _imageView.MakeContentImageSize();

                                        _contentStack.WithRelativeWidth(ContentStackView);
                                    }

                                    break;
                            }
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Bindings are added only for subviews that exist and pass the validity checks, so a block
        /// built without a lead label simply has no lead bindings. Apply at the end activates the
        /// whole set at once.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<Pageblock, PageblockModel>();

            if (!_imageView.IsNullOrUiImageViewWithInvalidImage())
            {
                set.Bind(_imageView)
                    .For(v => v.BindImage())
                    .To(vm => vm.ImageFileName);
            }

            if (!_eyebrowLabel.IsNullOrInvalidLabel())
            {
                // Text and Hidden both read EyebrowText. The resolved converter turns that same
                // value into the hidden state, so a label's visibility follows its text. The three
                // label blocks below repeat this pattern.
                set.Bind(_eyebrowLabel)
                    .For(v => v.Text)
                    .To(vm => vm.EyebrowText);

                set.Bind(_eyebrowLabel)
                    .For(v => v.Hidden)
                    .To(vm => vm.EyebrowText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_headerLabel.IsNullOrInvalidLabel())
            {
                set.Bind(_headerLabel)
                    .For(v => v.Text)
                    .To(vm => vm.HeaderText);

                set.Bind(_headerLabel)
                    .For(v => v.Hidden)
                    .To(vm => vm.HeaderText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_leadLabel.IsNullOrInvalidLabel())
            {
                set.Bind(_leadLabel)
                    .For(v => v.Text)
                    .To(vm => vm.LeadText);

                set.Bind(_leadLabel)
                    .For(v => v.Hidden)
                    .To(vm => vm.LeadText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_bodyLabel.IsNullOrInvalidLabel())
            {
                set.Bind(_bodyLabel)
                    .For(v => v.Text)
                    .To(vm => vm.BodyText);

                set.Bind(_bodyLabel)
                    .For(v => v.Hidden)
                    .To(vm => vm.BodyText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_primaryButton.IsNullOrInvalidButton())
            {
                // The button text goes on the TitleLabel, a tap runs the matching model command,
                // and the button's visibility follows its text through the same converter. The
                // secondary and tertiary buttons repeat this pattern.
                set.Bind(_primaryButton.TitleLabel)
                    .For(v => v.Text)
                    .To(vm => vm.PrimaryButtonText);

                set.Bind(_primaryButton)
                    .For(v => v.BindTap())
                    .To(vm => vm.PrimaryButtonCommand);

                set.Bind(_primaryButton)
                    .For(v => v.Hidden)
                    .To(vm => vm.PrimaryButtonText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_secondaryButton.IsNullOrInvalidButton())
            {
                set.Bind(_secondaryButton.TitleLabel)
                    .For(v => v.Text)
                    .To(vm => vm.SecondaryButtonText);

                set.Bind(_secondaryButton)
                    .For(v => v.BindTap())
                    .To(vm => vm.SecondaryButtonCommand);

                set.Bind(_secondaryButton)
                    .For(v => v.Hidden)
                    .To(vm => vm.SecondaryButtonText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            if (!_tertiaryButton.IsNullOrInvalidButton())
            {
                set.Bind(_tertiaryButton.TitleLabel)
                    .For(v => v.Text)
                    .To(vm => vm.TertiaryButtonText);

                set.Bind(_tertiaryButton)
                    .For(v => v.BindTap())
                    .To(vm => vm.TertiaryButtonCommand);

                set.Bind(_tertiaryButton)
                    .For(v => v.Hidden)
                    .To(vm => vm.TertiaryButtonText)
                    .WithConversion(Resolver.Resolve<ValueLabelVisibilityConverter>());
            }

            // Bound unconditionally, so ButtonStack must be set. The inversion turns
            // ButtonStackVisible true into Hidden false.
            set.Bind(_buttonStack)
                .For(v => v.Hidden)
                .To(vm => vm.ButtonStackVisible)
                .WithConversion(new MvxInvertedBooleanConversion());

            set.Apply();
        }

        #endregion
    }
}
