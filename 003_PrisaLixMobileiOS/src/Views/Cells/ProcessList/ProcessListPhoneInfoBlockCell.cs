/*
 * Info block row that adds two centered columns to the base block's main stack: one pairs a
 * vehicle header with the row's car text, and one pairs an account header with the account number.
 * CreateView calls the base first so Block exists, and the bindings read string paths under
 * PhoneCellItem on the row wrapper. The row's Style decides whether the cell is hidden.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListPhoneInfoBlockCell : ProcessListBaseInfoBlockCell
    {
        /// <summary>
        /// Declared as PaddedTextView but assigned BoldInfoTextView instances, so they carry the
        /// size-19 BoldBodyFontMedium font on a single truncated line.
        /// </summary>
        private PaddedTextView CarText;
        private PaddedTextView AccountText;

        protected sealed override void CreateView()
        {
            // Builds and pins Block, which MainContentStackView below needs.
            base.CreateView();

            CarText = new BoldInfoTextView
            {
                AccessibilityIdentifier = GetType().Name + "-CarText",
            };

            AccountText = new BoldInfoTextView
            {
                AccessibilityIdentifier = GetType().Name + "-AccountText",
            };

            // Outer row of two columns. FillProportionally gives each column a share of the width
            // in proportion to its intrinsic width, so a long car description gets more room than
            // a short account number.
            Block.MainContentStackView.AddArrangedSubview(new CenteredStackView
            {
                Orientation = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.FillProportionally,
                Spacing = 0f,

                ArrangedSubviews = new UIView[]
                {
                    new CenteredStackView
                    {
                        // Each column stacks its header above its value, centered horizontally,
                        // and the header is limited to one line with tail truncation.
                        Orientation = UILayoutConstraintAxis.Vertical,
                        Alignment = UIStackViewAlignment.Center,
                        Distribution = UIStackViewDistribution.FillProportionally,
                        Spacing = 0f,

                        ArrangedSubviews = new UIView[]
                        {
                            new PaddedTextView(0.0f, 14.0f, 0.0f, 14.0f)
                            {
                                AccessibilityIdentifier = GetType().Name + "-CarHeader",
                                Font = AnnotatedStyles.BodyFontRegular(size: 15.0f),
                                TextColor = GMTheme.GMDarkBlue,
                                Text = "Your Vehicle",
                                Lines = 1,
                                LineBreakMode = UILineBreakMode.TailTruncation,
                            },
                            CarText
                        }
                    },
                    new CenteredStackView
                    {
                        Orientation = UILayoutConstraintAxis.Vertical,
                        Alignment = UIStackViewAlignment.Center,
                        Distribution = UIStackViewDistribution.FillProportionally,
                        Spacing = 0f,
                        ArrangedSubviews = new UIView[]
                        {
                            new PaddedTextView(0.0f, 14.0f, 0.0f, 14.0f)
                            {
                                AccessibilityIdentifier = GetType().Name + "AccountHeader",
                                Font = AnnotatedStyles.BodyFontRegular(size: 15.0f),
                                TextColor = GMTheme.GMDarkBlue,
                                Text = "Your Account",
                                Lines = 1,
                                LineBreakMode = UILineBreakMode.TailTruncation,
                            },
                            AccountText
                        }
                    }
                }
            });
        }

        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                // The row's phone block (ProcessListCellItem.PhoneCellItem) fills the values.
                var set = this.CreateBindingSet<ProcessListPhoneInfoBlockCell, Models.Wrappers.ProcessListWrapper>();

                // Both values go through a VisibilityValueConverter built with true. The car
                // binding passes a member of BorrowerInformation from the API response models as
                // the converter parameter, and the account binding passes an empty string. How the
                // converter handles these parameters decides what each view shows.
                set.Bind(CarText).For(ct => ct.Text)
                    .To("PhoneCellItem.Car")
                    .WithConversion(new VisibilityValueConverter(true), Api.Models.Response.BorrowerInformation.VehIdntDescr);

                set.Bind(AccountText).For(at => at.Text)
                    .To("PhoneCellItem.AccountNumber")
                    .WithConversion(new VisibilityValueConverter(true), "");

                set.Bind(this).For(v => v.Hidden)
                    .To(hc => hc.Style)
                    .WithConversion(new WrapperToStyleHiddenValueConverter());
                set.Apply();
            });
        }
    }
}
