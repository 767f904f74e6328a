/*
 * Builds a modal where the user chooses how to receive a refund: an explanatory text, a header,
 * buttons to add a refund method or to have a check mailed, a divider and a cancel button.
 * CreateView creates the controls with their margins, CreateConstraints stacks them in a fixed
 * top-to-bottom order, and CreateBindings takes every text from RefundMethodsViewModel and sends
 * each button's tap to its command.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class RefundMethodsViewController : ModalNavigationViewController<RefundMethodsViewModel>
    {
        protected sealed override bool ScreenDisplaysLiveChatIcon { get; } = false;

        private PaddedTextView _copyLabel;
        private PaddedLabel _selectRefundMethodLabel;
        private PaddedButton _addRefundMethodButton;
        private PaddedButton _sendCheckButton;
        private HorizontalDivider _contentDivider;
        private PaddedButton _cancelButton;

        protected sealed override void CreateView()
        {
            // The bottom margin of 8 matches the margin drawn under the copy text in the sketch in
            // CreateConstraints.
            _copyLabel = new PaddedTextView()
            {
                ScrollEnabled = false,
                TextAlignment = UITextAlignment.Center,
                EditorStyle =
                {
                    ContainerViewMargins = new Thickness()
                    {
                        Bottom = 8,
                    },
                }
            };

            // The header label gets a margin of 4 above and below inside its container.
            _selectRefundMethodLabel = new PaddedLabel()
            {
                ContainerMargins = new Thickness()
                {
                    Top = 4,
                    Bottom = 4,
                }
            };

            // Button margins come from Thickness.SizeToUnit: Vertical 1.5 for the add button,
            // Bottom 1.5 for the check button and Top 2 for cancel.
            _addRefundMethodButton = new PaddedButton()
            {
                ButtonStyle =
                {
                    FillContainer = true,
                    ContainerViewMargins = new Thickness
                    {
                        Vertical = Thickness.SizeToUnit(1.5f),
                    },
                },
            };

            _sendCheckButton = new PaddedButton()
            {
                ButtonStyle =
                {
                    FillContainer = true,
                    ContainerViewMargins = new Thickness
                    {
                        Bottom = Thickness.SizeToUnit(1.5f),
                    },
                },
            };

            _cancelButton = new PaddedButton()
            {
                ButtonStyle =
                {
                    FillContainer = true,
                    ContainerViewMargins = new Thickness
                    {
                        Top = Thickness.SizeToUnit(2),
                    },
                },
            };

            // Zero insets; the divider's height and colour are set in CreateConstraints.
            _contentDivider = new HorizontalDivider()
            {
                ContainerMargins = new UIEdgeInsets(0, 0, 0, 0),
            };
        }

        /// <summary>
        /// Adds all six views, then chains them in the order of the sketch. Each view names its
        /// lower neighbour in the first AnchorTo and an upper reference, TopLayoutGuide or the view
        /// above, in the second, with Vertical giving the value for each.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            // Only the divider height is scaled by GetSizeAdjustedContentDimen; the Vertical
            // values below are passed unscaled.
            var contentDividerHeight = GetSizeAdjustedContentDimen(AppDimens.LargeDividerHeight);

            var c = GetCurrentCenter();

            c.Subviews(_copyLabel, _selectRefundMethodLabel, _addRefundMethodButton, _sendCheckButton, _cancelButton, _contentDivider);

            //                               _copyLabel
            // ________________________________________________________________
            //|          *responsive height depending on text *                |
            //|________________________________________________________________|
            //
            //                               margin: 8
            // ________________________________________________________________
            //|                     _selectRefundMethodLabel                   |
            //|________________________________________________________________|
            //|                    *height of label font size*                 |
            //|________________________________________________________________|
            //
            //                           _addRefundMethodButton
            // ________________________________________________________________
            //|                    *responsive height to text size             |
            //|                    *margin in vertical axis 1.5                |
            //|________________________________________________________________|
            //
            //                           _sendCheckButton
            // ________________________________________________________________
            //|                    *responsive height to text size             |
            //|                    *margin in vertical axis 1.5                |
            //|                    *margin in bottom        1.5                |
            //|________________________________________________________________|
            //
            //                               margin: 24
            // ________________________________________________________________
            //|                    *height of 4dp                              |
            //|________________________________________________________________|
            //
            //                               _cancelButton
            // ________________________________________________________________
            //|                    *responsive height to text size             |
            //|                    *margin in vertical axis 2                  |
            //|________________________________________________________________|

            c.Subview(_copyLabel).None().Bottom().None().FillX()
             .AnchorTo(_selectRefundMethodLabel).Vertical(8)
             .AnchorTo(TopLayoutGuide).Vertical(88);

            // Fixed height from AppDimens.FontSizeMediumNormal, the label font size noted in the
            // sketch.
            c.Subview(_selectRefundMethodLabel).None().Height().To(AppDimens.FontSizeMediumNormal).FillX()
             .AnchorTo(_addRefundMethodButton).Vertical(8)
             .AnchorTo(TopLayoutGuide).Vertical(88);

            c.Subview(_addRefundMethodButton).Height().ToSelf().FillX()
             .AnchorTo(_sendCheckButton).Vertical(1.5f)
             .AnchorTo(_selectRefundMethodLabel).Vertical(88);

            c.Subview(_sendCheckButton).Height().ToSelf().FillX()
             .AnchorTo(_contentDivider).Vertical(24)
             .AnchorTo(_addRefundMethodButton).Vertical(1.5f);

            // The divider's colour comes from AppColors.DividerColor in the layout chain, not from
            // CreateView.
            c.Subview(_contentDivider).Height().To(contentDividerHeight).Color(AppColors.DividerColor).FillX()
             .AnchorTo(_cancelButton).Vertical(24)
             .AnchorTo(_sendCheckButton).Vertical(88);

            // Cancel is the only view tied to the bottom, with an offset of 10, which closes the
            // chain.
            c.Subview(_cancelButton).Height().ToSelf().Bottom().ToBottom(10).FillX()
             .AnchorTo(_contentDivider).Vertical(88);

            c.Apply();
        }

        /// <summary>
        /// Binds the modal title and body texts, then one BindButtonText and one BindClick per
        /// button. Cancel runs CancelCommand, so closing the modal happens through the view model,
        /// not in this controller.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<RefundMethodsViewController, RefundMethodsViewModel>();

            // ModalTitleLabel comes from the modal base controller and shows the view model's
            // Title.
            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);

            set.Bind(_copyLabel)
                .For(v => v.Text)
                .To(vm => vm.CopyLabelText);

            set.Bind(_selectRefundMethodLabel)
                .For(v => v.Text)
                .To(vm => vm.ViewHeaderText);

            set.Bind(_addRefundMethodButton)
                .For(v => v.BindButtonText())
                .To(vm => vm.AddRefundMethodButtonText);

            set.Bind(_sendCheckButton)
                .For(v => v.BindButtonText())
                .To(vm => vm.SendCheckButtonText);

            set.Bind(_addRefundMethodButton)
                .For(v => v.BindClick())
                .To(vm => vm.GoToFundingPortalCommand);

            set.Bind(_sendCheckButton)
                .For(v => v.BindClick())
                .To(vm => vm.SelectMailRefundCommand);

            set.Bind(_cancelButton)
                .For(v => v.BindButtonText())
                .To(vm => vm.CancelButtonText);

            set.Bind(_cancelButton)
               .For(v => v.BindClick())
               .To(vm => vm.CancelCommand);

            set.Apply();
        }
    }
}
