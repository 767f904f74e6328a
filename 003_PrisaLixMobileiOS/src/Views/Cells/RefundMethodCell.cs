/*
 * Table cell for one refund method: the method's name on the left, a check-circle icon on the
 * right, and a one-point gray line. Both constructors run init, which builds and constrains all
 * three views. It then binds the name to the Label of a ContactPreferenceCellItem.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities.FontAwesome;
using PrisaLix.Mobile.iOS.Views.Custom;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register(nameof(RefundMethodCell))]
    public sealed class RefundMethodCell : MvxTableViewCell
    {
        private LabelledText _refundMethodLabel;
        private ButtonWithImage _selectedImage;

        protected RefundMethodCell(IntPtr handle) : base(handle)
        {
            init();
        }

        protected RefundMethodCell()
        {
            init();
        }
        
        private void init()
        {
            SelectionStyle = UITableViewCellSelectionStyle.None;
            BackgroundColor = BaseColors.White;
            // A full-width view, one point high, serves as the gray line. It is placed with
            // Below(this, 15f), which is measured from the cell itself.
            var view = new UIView()
            {
                BackgroundColor = BaseColors.DesignSystemBackgroundLightGray
            };
            AddSubview(view);
            this.AddConstraints(
                view.AtLeftOf(this),
                view.AtRightOf(this),
                view.Below(this, 15f), 
                view.Height().EqualTo(1.0f)
                );
            
            _refundMethodLabel = new LabelledText()
            {
                BackgroundColor = BaseColors.White,
                LabelTextColor = BaseColors.DarkGray,
                Label =
                {
                    Font = BaseFonts.H2,
                    AdjustsFontSizeToFitWidth = true,
                    MinimumScaleFactor = 0.5f
                },

                IsBottomBorderVisible = false
            };
            AddSubview(_refundMethodLabel);

            _selectedImage = new ButtonWithImage
            {
                BackgroundColor = BaseColors.White,
                Image = FontAwesomeIcons.CheckCircle.ToImage(BaseColors.LornerenRed)
            };
            AddSubview(_selectedImage);

            // The label runs from the left edge up to the icon. The icon has a fixed IconWidth, is
            // as tall as the cell and sits at the right edge, so in a narrower cell only the label
            // gets squeezed.
            this.AddConstraints(
                _refundMethodLabel.AtLeftOf(this),
                _refundMethodLabel.ToLeftOf(_selectedImage),
                _refundMethodLabel.WithSameCenterY(this),

                _selectedImage.AtRightOf(this),
                _selectedImage.WithSameCenterY(this),
                _selectedImage.Width().EqualTo(UpdateRefundMethodConstants.IconWidth),
                _selectedImage.WithSameHeight(this)
            );

            CreateBindings();
        }
        
        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<RefundMethodCell, ContactPreferenceCellItem>();

            // Only the name is bound. LabelText is a property of LabelledText, set from the item's
            // Label.
            bindingSet.Bind(_refundMethodLabel)
                .For(v => v.LabelText)
                .To(vm => vm.Label);

            bindingSet.Apply();
        }
    }
}
