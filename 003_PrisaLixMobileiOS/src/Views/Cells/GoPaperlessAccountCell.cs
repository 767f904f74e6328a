/*
 * Table cell for one GoPaperlessAccountCellItem that shows a year, an account title, an account
 * number and an unavailable note, and changes colour as the item is toggled. It fills in the three
 * hooks of BaseToggleCell: CreateView makes and adds the four labels, CreateConstraints places
 * them, and CreateBindings feeds them text and backgrounds. The last two read the label fields, so
 * CreateView has to have run first. One ToggleState value, passed through one converter, sets the
 * background of all four labels, so the whole row recolours together.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Views.Cells.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register(nameof(GoPaperlessAccountCell))]
    public sealed class GoPaperlessAccountCell : BaseToggleCell<GoPaperlessAccountCellItem>
    {
        /// <summary>
        /// These write-only setters only swap the field. A label set this way is not added as a
        /// subview, and CreateView overwrites all four fields when it runs.
        /// </summary>
        public PaddedLabel YearLabel { set => _yearLabel = value; }
        public PaddedLabel AccountTitleLabel { set => _accountTitleLabel = value; }
        public PaddedLabel AccountNumberLabel { set => _accountNumberLabel = value; }
        public PaddedLabel UnavailableLabel { set => _unavailableLabel = value; }

        private PaddedLabel _yearLabel;
        private PaddedLabel _accountTitleLabel;
        private PaddedLabel _accountNumberLabel;
        private PaddedLabel _unavailableLabel;

        protected sealed override void CreateView()
        {
            // Thoughout the CreateView() and CreateConstraints() methods, we want
            // to rememeber that there needs to be enough vertical height to support
            // height of content and padding in case font-sizes increase. Even if the
            // font is too large to fit in the cell and may overflow on to other subviews
            // AutoLayout will expand the cell's height to accomodate.
            BackgroundColor = BaseColors.White;
            // Taps give no system highlight; the row's look comes from the ToggleState bindings
            // instead.
            SelectionStyle = UIKit.UITableViewCellSelectionStyle.None;

            // Year Label
            _yearLabel = new PaddedLabel
            {
                Text = "2015",
                Font = BaseFonts.PaddedLabelText,
                TextColor = BaseColors.ChineseBlack,
                AccessibilityLabel = GoPaperlessAccountCellResources.YearLabelKey,
            };
            AddSubview(_yearLabel);

            _accountNumberLabel = new PaddedLabel
            {
                Text = "Account Number... some long, some short this will have growing limit",
                Font = BaseFonts.PaddedLabelText,
                TextColor = BaseColors.Black60,
                LineBreakMode = UILineBreakMode.MiddleTruncation,
                AccessibilityLabel = GoPaperlessAccountCellResources.AccountNumberLabelKey
            };
            AddSubview(_accountNumberLabel);

            _accountTitleLabel = new PaddedLabel
            {
                Text = "Account Title",
                Font = BaseFonts.PaddedLabelText,
                TextColor = BaseColors.Black60,
                AccessibilityLabel = GoPaperlessAccountCellResources.AccountTitleLabelKey
            };
            AddSubview(_accountTitleLabel);

            _unavailableLabel = new PaddedLabel
            {
                Text = "(Not Currently Available)",
                Font = BaseFonts.Italic12,
                TextColor = BaseColors.Black60,
                AccessibilityLabel = GoPaperlessAccountCellResources.UnavailableLabelKey
            };
            AddSubview(_unavailableLabel);
        }

        protected sealed override void CreateConstraints()
        {
            // The year label fills the left column from top to bottom with no inset. Both account
            // labels start at its right edge.
            this.AddConstraints(
                _yearLabel.Width().EqualTo(Height),
                _yearLabel.AtLeftOf(this, 0),
                _yearLabel.AtTopOf(this, 0),
                _yearLabel.AtBottomOf(this, 0),

                _accountTitleLabel.ToRightOf(_yearLabel, 0),
                _accountTitleLabel.AtTopOf(this, 0),
                // we need this here because if the account title is shorter than the number, we'll need to add padding
                // to get the minimum height we need
                _accountTitleLabel.AtBottomOf(this, 2 * Padding),

                _accountNumberLabel.Below(_accountTitleLabel, Padding),
                _accountNumberLabel.ToRightOf(_yearLabel, 0),
                _accountNumberLabel.AtBottomOf(this, 0),

                _unavailableLabel.AtRightOf(this, Padding * 3),
                _unavailableLabel.WithSameCenterY(_accountTitleLabel),
                _unavailableLabel.ToRightOf(_accountTitleLabel, Padding)
            );

            // Setting these priorities to DefaultLow lets Auto Layout shrink or stretch the number
            // label before the other labels; the middle truncation absorbs any shortfall.
            _accountNumberLabel.TrySetContentCompressionResistancePriority(
                (int) UILayoutPriority.DefaultLow
            );

            _accountNumberLabel.TrySetContentHuggingPriority(
                (int) UILayoutPriority.DefaultLow
            );
        }

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<GoPaperlessAccountCell, GoPaperlessAccountCellItem>();

            // All four background bindings use ToggleState with
            // GoPaperlessToggleViewModelToBackgroundColor. A new label needs the same binding to
            // change colour with the rest.
            bindingSet.Bind(_accountNumberLabel)
                .For(v => v.BackgroundColor)
                .To(vm => vm.ToggleState)
                .WithConversion<GoPaperlessToggleViewModelToBackgroundColor>();

            bindingSet.Bind(_accountNumberLabel)
                .For(v => v.Text)
                .To(vm => vm.AccountNumberStringDisplay);

            // The year comes through the nested path Vehicle.VehicleYear on the item.
            bindingSet.Bind(_yearLabel)
                .For(v => v.Text)
                .To(vm => vm.Vehicle.VehicleYear);

            bindingSet.Bind(_accountTitleLabel)
                .For(v => v.Text)
                .To(vm => vm.AccountTitleShort);

            bindingSet.Bind(_accountTitleLabel)
                .For(v => v.BackgroundColor)
                .To(vm => vm.ToggleState)
                .WithConversion<GoPaperlessToggleViewModelToBackgroundColor>();

            bindingSet.Bind(_yearLabel)
                .For(v => v.BackgroundColor)
                .To(vm => vm.ToggleState)
                .WithConversion<GoPaperlessToggleViewModelToBackgroundColor>();

            bindingSet.Bind(_unavailableLabel)
                .For(v => v.BackgroundColor)
                .To(vm => vm.ToggleState)
                .WithConversion<GoPaperlessToggleViewModelToBackgroundColor>();

            // The labels get no values until Apply runs; after that the cell's DataContext
            // supplies the item.
            bindingSet.Apply();
        }
    }
}
