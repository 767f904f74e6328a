/*
 * Info block row that lays out mail payment details in the base block's main stack. The stack
 * holds an account section of two header-and-value lines, then an upper group of past, current and
 * total due columns, then a lower group with blank, current due and date due columns. CreateView
 * must call the base first so the block exists, and each value view it creates is later filled by
 * a string-path binding into the row's MailCellItem. The row's Style decides whether the whole
 * cell is hidden.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;
using PrisaLix.Mobile.iOS.Themes.Resources;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListMailInfoBlockCell : ProcessListBaseInfoBlockCell
    {
        /// <summary>
        /// Header views use the size-15 single-line style and value views the size-19
        /// BoldBodyFontMedium style, both from the nested types in ProcessListBaseInfoBlockCell.
        /// </summary>
        private HeaderTextView _accountHeader;
        private BoldInfoTextView _accountText;
        private HeaderTextView _accountHolderHeader;
        private BoldInfoTextView _accountHolder;

        /// <summary>
        /// The four row stacks are horizontal, use FillEqually and have 20-point spacing, so each
        /// holds three equal columns; each headers row sits above its data row inside a vertical
        /// group.
        /// </summary>
        private UIStackView _paymentsInformationHeadersUpper;
        private UIStackView _paymentsInformationDataUpper;
        private UIStackView _paymentsInformationHeadersLower;
        private UIStackView _paymentsInformationDataLower;
        private HeaderTextView _pastDueHeader;
        private BoldInfoTextView _pastDue;
        private HeaderTextView _currentDueHeader;
        private BoldInfoTextView _currentDue;
        private BoldInfoTextView _currentDueLower;
        private HeaderTextView _totalDueHeader;
        private BoldInfoTextView _totalDue;
        private HeaderTextView _dateDueHeader;
        private BoldInfoTextView _dateDue;

        protected sealed override void CreateView()
        {
            // Creates and pins Block; without this call Block is null and the MainContentStackView
            // accesses below would throw.
            base.CreateView();

            _accountHeader = new HeaderTextView
            {
                AccessibilityIdentifier = GetType().Name + "-AccountHeader",
                Text = "Account: "
            };

            // No constraint flag is needed here, because HeaderTextView's constructor already sets
            // TranslatesAutoresizingMaskIntoConstraints to false.
            _accountText = new BoldInfoTextView
            {
                AccessibilityIdentifier = GetType().Name + "-AccountText",
            };

            _accountHolderHeader = new HeaderTextView
            {
                AccessibilityIdentifier = GetType().Name + "-AccountHolderHeader",
                Text = "Account Holder: "
            };

            _accountHolder = new BoldInfoTextView
            {
                AccessibilityIdentifier = GetType().Name + "-AccountHolder",
            };

            // First arranged section: a vertical stack of two lines, each a header followed by its
            // bound value.
            Block.MainContentStackView.AddArrangedSubview(new UIStackView(new UIView[]
            {
                new UIStackView(new UIView[]
                {
                    new HeaderTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "-AccountHeaderInner",
                        Text = "Account: "
                    },
                    _accountText
                })
                {
                    // FirstBaseline alignment puts the size-15 header text and the size-19 value
                    // text on the same baseline instead of aligning their tops.
                    Axis = UILayoutConstraintAxis.Horizontal,
                    Alignment = UIStackViewAlignment.FirstBaseline,
                    Distribution = UIStackViewDistribution.Fill,
                    Spacing = 0f
                },
                new UIStackView(new UIView[]
                {
                    new HeaderTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "AccountHolderHeaderInner",
                        Text = "Account Holder: ",
                    },
                    _accountHolder
                })
                {
                    Axis = UILayoutConstraintAxis.Horizontal,
                    Alignment = UIStackViewAlignment.FirstBaseline,
                    Distribution = UIStackViewDistribution.Fill,

                    Spacing = 0f
                },
            })
            {
                // Top has the same enum value as Leading, so in this vertical stack the two lines
                // are placed at the leading edge at their natural widths.
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Top,
                Distribution = UIStackViewDistribution.Fill,
                Spacing = 0f
            });

            // Upper header row: with FillEqually and 20-point spacing, a 340-point row gives each
            // column (340 - 2 × 20) / 3 = 100 points.
            _paymentsInformationHeadersUpper = new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentsInformationHeadersUpper",
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.FillEqually,
                Spacing = 20f,
                ArrangedSubviews = new[]
                {
                    new PaddedTextView(0, 14, 0, 14)
                    {
                        // The header alignments (left, center, right) match the value views in the
                        // data row below, so each header sits over its own amount.
                        AccessibilityIdentifier = GetType().Name + "PastDueHeader",
                        Text = "Past Due",
                        TextColor = GMTheme.GMDarkBlue,
                        Lines = 1,
                        Font = AnnotatedStyles.BodyFontRegular(size: 15),
                        LineBreakMode = UILineBreakMode.TailTruncation,
                        TextAlignment = UITextAlignment.Left,
                    },
                    new PaddedTextView(0, 14, 0, 14)
                    {
                        AccessibilityIdentifier = GetType().Name + "CurrentDueHeader",
                        Text = "Current Due",
                        TextColor = GMTheme.GMDarkBlue,
                        Lines = 1,
                        Font = AnnotatedStyles.BodyFontRegular(size: 15),
                        LineBreakMode = UILineBreakMode.TailTruncation,
                        TextAlignment = UITextAlignment.Center,
                    },
                    new PaddedTextView(0, 14, 0, 14)
                    {
                        AccessibilityIdentifier = GetType().Name + "TotalDueHeader",
                        Text = "Total Due",
                        TextColor = GMTheme.GMDarkBlue,
                        Lines = 1,
                        Font = AnnotatedStyles.BodyFontRegular(size: 15),
                        LineBreakMode = UILineBreakMode.TailTruncation,
                        TextAlignment = UITextAlignment.Right,
                    }
                }
            };

            // Each value view is stored in its field from inside the array initializer so the
            // bindings can target it later.
            _paymentsInformationDataUpper = new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentsInformationHeadersUpper",
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.FillEqually,
                Spacing = 20f,
                ArrangedSubviews = new[]
                {
                    _pastDue = new BoldInfoTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "PastDueData",
                        TextAlignment = UITextAlignment.Left,
                    },
                    _currentDue = new BoldInfoTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "CurrentDueData",
                        TextAlignment = UITextAlignment.Center,
                    },
                    _totalDue = new BoldInfoTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "TotalDueData",
                        TextAlignment = UITextAlignment.Right,
                    },
                }
            };

            // Upper group: FillProportionally shares the vertical space between the header row and
            // the data row by their intrinsic heights.
            Block.MainContentStackView.AddArrangedSubview(new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentUpper",
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.FillProportionally,
                Alignment = UIStackViewAlignment.Fill,
                Spacing = 0f,
                ArrangedSubviews = new[]
                {
                    _paymentsInformationHeadersUpper,
                    _paymentsInformationDataUpper
                }
            });

            // Lower header row: the empty PaddedTextView takes the first of the three equal
            // columns, which moves Current Due and Date Due into the second and third.
            _paymentsInformationHeadersLower = new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentsInformationHeadersLower",
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.FillEqually,
                Spacing = 20f,
                ArrangedSubviews = new[]
                {
                    new PaddedTextView(0, 14, 0, 14)
                    {},
                    _currentDueHeader = new HeaderTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "CurrentDueHeader",
                        Text = "Current Due:",
                        TextAlignment = UITextAlignment.Left,
                    },
                    _dateDueHeader = new HeaderTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "DateDueHeader",
                        Text = "Date Due:",
                        TextAlignment = UITextAlignment.Left,
                    },
                }
            };

            // Data row under the lower headers, with the same three-column layout so each value
            // sits under its header column; its first column is likewise an empty spacer.
            _paymentsInformationDataLower = new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentsInformationDataLower",
                Axis = UILayoutConstraintAxis.Horizontal,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.FillEqually,
                Spacing = 20f,
                ArrangedSubviews = new[]
                {
                    new PaddedTextView(0, 14, 0, 14)
                    {},
                    _currentDueLower = new BoldInfoTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "CurrentDueData",
                        TextAlignment = UITextAlignment.Center,
                    },
                    _dateDue = new BoldInfoTextView
                    {
                        AccessibilityIdentifier = GetType().Name + "DateDueData",
                        TextAlignment = UITextAlignment.Left,
                    },
                }
            };

            // Lower group, added last, so it sits below the account section and the upper group in
            // the block's main stack.
            Block.MainContentStackView.AddArrangedSubview(new CenteredStackView
            {
                AccessibilityIdentifier = GetType().Name + "PaymentUpper",
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.FillProportionally,
                Alignment = UIStackViewAlignment.Fill,
                Spacing = 0f,
                ArrangedSubviews = new[]
                {
                    _paymentsInformationHeadersLower,
                    _paymentsInformationDataLower
                }
            });
        }

        /// <summary>
        /// All sources are string paths into MailCellItem on the row wrapper; the compiler does not
        /// check them, so renaming a property there breaks the binding without a build error.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            this.DelayBind(() =>
            {
                // The row's mail block (ProcessListCellItem.MailCellItem) fills the values.
                var set = this.CreateBindingSet<ProcessListMailInfoBlockCell, Models.Wrappers.ProcessListWrapper>();

                // Account is shown as it comes from the source, with no converter.
                set.Bind(_accountText).For(t => t.Text)
                    .To("MailCellItem.Account");

                set.Bind(_accountHolder).For(t => t.Text)
                    .To("MailCellItem.AccountHolder")
                    .WithConversion(new TitlesValueConverter());

                _accountHolderHeader.Text = "Account Holder: ";

                // PastDue, CurrentDue and TotalDue use CurrencyValueConverter, and DueDate uses
                // DateValueConverter.
                set.Bind(_pastDue).For(t => t.Text)
                    .To("MailCellItem.PastDue")
                    .WithConversion(new CurrencyValueConverter());

                // Upper middle column, centered to sit under the centered Current Due header.
                set.Bind(_currentDue).For(t => t.Text)
                    .To("MailCellItem.CurrentDue")
                    .WithConversion(new CurrencyValueConverter());

                // CurrentDue feeds two views, the upper middle column and the lower group, through
                // the same kind of converter, so both show the same amount.
                set.Bind(_currentDueLower).For(t => t.Text)
                    .To("MailCellItem.CurrentDue")
                    .WithConversion(new CurrencyValueConverter());

                // TotalDue fills the right-aligned third column of the upper data row.
                set.Bind(_totalDue).For(t => t.Text)
                    .To("MailCellItem.TotalDue")
                    .WithConversion(new CurrencyValueConverter());

                set.Bind(_dateDue).For(t => t.Text)
                    .To("MailCellItem.DateDue")
                    .WithConversion(new DateValueConverter());

                // Hiding uses the same Style-to-Hidden conversion as the other process list rows,
                // so the row's style can drop the whole block.
                set.Bind(this).For(v => v.Hidden)
                    .To(hc => hc.Style)
                    .WithConversion(new WrapperToStyleHiddenValueConverter());
                // None of the bindings above reach the views until Apply runs inside the delayed
                // action.
                set.Apply();
            });
        }
    }
}
