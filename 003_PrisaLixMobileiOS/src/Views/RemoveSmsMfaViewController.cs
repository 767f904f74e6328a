/*
 * Builds the pushed screen that confirms removing SMS text verification: a warning icon, a title,
 * an explanation, a remove button and a flat cancel button. CreateView creates the controls,
 * CreateConstraints chains them top to bottom against _mainContentStackView using AppDimens
 * paragraph spacings, and CreateBindings fills the texts and the image from RemoveSmsMfaViewModel
 * and connects both buttons to its commands.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class RemoveSmsMfaViewController : PushedNavigationViewController<RemoveSmsMfaViewModel>
    {
        /// <summary>
        /// Has no arranged subviews here; it is pinned to the container edges, and the icon is
        /// centred on it.
        /// </summary>
        private StackView _mainContentStackView;

        private UIImageView _warningIcon;
        private PaddedLabel _removeSmsLabel;
        private PaddedLabel _removeSmsText;

        private PaddedButton _removeTextVerificationButton;
        private PaddedButton _cancelButton;

        protected sealed override bool UseScrollViewForEntireView { get; } = true;
        protected sealed override bool DetectViewTap { get; } = true;

        protected sealed override bool ScreenDisplaysLiveChatIcon { get; } = false;

        protected sealed override void CreateView()
        {
            base.CreateView();
            _mainContentStackView = new StackView();

            // Only the title gets a top margin, AppDimens.HeaderLabelMargins.
            _removeSmsLabel = new PaddedLabel()
            {
                ContainerMargins = new Thickness()
                {
                    Top = AppDimens.HeaderLabelMargins,
                },
            };

            _removeSmsText = new PaddedLabel()
            {
                TextAlignment = UITextAlignment.Center,
                LabelStyle =
                {
                    ColorStyle =
                    {
                        TextColor = AppColors.OnContentBackgroundTextColor,
                    },
                },
            };

            // Top 8 and bottom 24 match the margins drawn for this button in the sketch in
            // CreateConstraints.
            _removeTextVerificationButton = new PaddedButton()
            {
                ButtonStyle =
                {
                    FillContainer = true,
                    ContainerViewMargins =
                    {
                        Top = 8,
                        Bottom = 24,
                    }
                },
            };

            // Only cancel sets IsFlat; both buttons fill their container.
            _cancelButton = new PaddedButton()
            {
                ButtonStyle =
                {
                    FillContainer = true,
                    IsFlat = true,
                },
            };

            _warningIcon = new UIImageView();
        }

        protected sealed override void CreateConstraints()
        {
            // The icon width is scaled by GetSizeAdjustedContentDimen, while the icon's height
            // sizes to the image itself.
            var warningIconWidth = GetSizeAdjustedContentDimen(AppDimens.WarningIconWidth);

            var c = GetCurrentCenter();

            c.Subviews(_warningIcon, _removeSmsLabel, _removeTextVerificationButton, _removeSmsText, _cancelButton);

            // The stack is added at Level(1), while the five controls above are added with no
            // level call.
            c.Level(1).Subviews(_mainContentStackView);

            //                              _warningIcon
            // ________________________________________________________________
            //|                   *width icon component 50 height 50           |
            //|________________________________________________________________|
            //
            //                              _removeSmsLabel
            // ________________________________________________________________
            //|                  *height of label font 18                      |
            //|________________________________________________________________|
            //
            //                        _removeSmsText
            // ________________________________________________________________
            //|                   *responsive height to text size              |
            //|________________________________________________________________|
            //
            //                        _removeTextVerificationButton
            // ________________________________________________________________
            //|              *height of button from text size responsive       |
            //|                  *margin in top 8                              |
            //|                  *margin in bottom 24                          |
            //|________________________________________________________________|
            //
            //                        _cancelButton
            // ________________________________________________________________
            //|                   *height from text size responsive            |
            //|                   *responsive width with text                  |
            //|________________________________________________________________|
            //

            c.Subview(_mainContentStackView).FillX().Top().ToContainerTop(AppDimens.ScreenEdgeMargins.Top).Bottom().ToContainerBottom(AppDimens.ScreenEdgeMargins.Bottom).Width().ToContainer();

            // Gaps use LargeParagraphSpacing under the icon, SmallParagraphSpacing under the title
            // and under the text, and MediumParagraphSpacing above cancel.
            c.Subview(_warningIcon).None().Height().ToSelf().Width().To(warningIconWidth).AtCenterX().To(_mainContentStackView)
                .AnchorTo(_removeSmsLabel).Vertical(AppDimens.LargeParagraphSpacing);

            // Title height is 1.34 times AppDimens.FontSizeMediumNormal; for a font size of 15,
            // that is 20.1.
            c.Subview(_removeSmsLabel).None().Height().To(AppDimens.FontSizeMediumNormal * 1.34f).FillX()
                .AnchorTo(_removeSmsText).Vertical(AppDimens.SmallParagraphSpacing);

            c.Subview(_removeSmsText).None().Height().ToSelf().FillX()
                .AnchorTo(_removeTextVerificationButton).Vertical(AppDimens.SmallParagraphSpacing);

            c.Subview(_removeTextVerificationButton).None().Height().ToSelf().FillX()
                .AnchorTo(_cancelButton).Vertical(AppDimens.MediumParagraphSpacing);

            // Cancel alone has no FillX, so its width follows its title as the sketch describes,
            // and it is tied to the bottom with 10.
            c.Subview(_cancelButton).None().Height().ToSelf().Bottom().ToBottom(10);

            c.Apply(true);
        }

        /// <summary>
        /// Texts come from the view model. The remove button runs RemoveSmsMfaCommand and cancel
        /// runs OnGoBackCommand, so leaving the screen is handled by the view model.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<RemoveSmsMfaViewController, RemoveSmsMfaViewModel>();

            set.Bind(_removeSmsLabel)
                .For(v => v.Text)
                .To(vm => vm.RemoveSmsLabelText);

            set.Bind(_removeSmsText)
                .For(v => v.Text)
                .To(vm => vm.RemoveSmsText);

            set.Bind(_removeTextVerificationButton)
                .For(v => v.BindButtonText())
                .To(vm => vm.RemoveTextVerificationButtonTitle);

            set.Bind(_removeTextVerificationButton)
                .For(v => v.BindClick())
                .To(vm => vm.RemoveSmsMfaCommand);

            set.Bind(_cancelButton)
               .For(v => v.BindButtonText())
               .To(vm => vm.CancelLabelText);

            set.Bind(_cancelButton)
                .For(v => v.BindClick())
                .To(vm => vm.OnGoBackCommand);

            // A new converter instance is created for this binding rather than resolved from IoC;
            // it maps RemoveSmsMfaViewModelIconType to the image.
            set.Bind(_warningIcon)
                .For(v => v.Image)
                .To(vm => vm.RemoveSmsMfaViewModelIconType)
                .WithConversion(new RemoveSMSMfaViewModelIconTypeConverter());

            set.Apply();
        }
    }
}
