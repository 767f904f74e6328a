/*
 * Table cell for one notification category: a heading with an info image, a description, and an
 * email switch and a text-message switch with dividers between them. init adds a white strip along
 * the bottom edge, then runs CreateView, CreateConstraints and CreateBindings in that order, since
 * the constraints and bindings use the controls CreateView creates. A single
 * VerticalStackPanelConstraints call sets the vertical layout, chaining the views by name with a
 * gap for each. Every control is bound to a SubscriptionViewModel: availability flags hide a
 * switch row, On follows the subscription toggles, and one SwitchOpacity dims both rows.
 */
using System;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Views.Base;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    [Register(nameof(NotificationTypeSwitchesCell))]
    public sealed class NotificationTypeSwitchesCell : MvxTableViewCell
    {
        // Controls
        private ButtonWithImage _typeLabel;
        private PaddedTextView _typeDescription;
        private LabelAndSwitchView _emailSwitch;
        private LabelAndSwitchView _textSwitch;

        // Constraints
        private FluentLayout _fullEmailHeight;
        private FluentLayout _noEmailHeight;
        private FluentLayout _fullTextHeight;
        private FluentLayout _noTextHeight;

        /// <summary>
        /// These write-only setters only swap a field. The control is not added as a subview, and
        /// CreateView overwrites all four fields. Their names also matter: nameof(TypeLabel) and
        /// the others are passed as strings to VerticalStackPanelConstraints, so renaming a
        /// property changes those strings.
        /// </summary>
        public ButtonWithImage TypeLabel
        {
            set => _typeLabel = value;
        }

        public PaddedTextView TypeDescription
        {
            set => _typeDescription = value;
        }

        public LabelAndSwitchView EmailSwitch
        {
            set => _emailSwitch = value;
        }

        public LabelAndSwitchView TextSwitch
        {
            set => _textSwitch = value;
        }

        protected NotificationTypeSwitchesCell(IntPtr handle) : base(handle)
        {
            init();
        }

        public NotificationTypeSwitchesCell()
        {
            init();
        }

        private void init()
        {
            SelectionStyle = UITableViewCellSelectionStyle.None;
            BackgroundColor = BaseColors.White;

            // Hiding any potential bottom separation line when line is present in source
            var view = new UIView();
            view.BackgroundColor = BaseColors.White;
            AddSubview(view);

            // The strip is one point high across the bottom. It is added before every other view,
            // so views added later draw over it where they overlap, including the lower divider
            // pinned to the same edge.
            this.AddConstraints(
                view.AtLeftOf(this),
                view.AtRightOf(this),
                view.AtBottomOf(this),
                view.Height().EqualTo(1.0f)
            );

            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        private void CreateView()
        {
            // A ButtonWithImage with interaction turned off serves as a heading that carries the
            // info image and does not react to taps.
            _typeLabel = new ButtonWithImage
            {
                BackgroundColor = BaseColors.White,
                Image = DownloadableTextResourceUtilities.GetInfoImage(false),
                Font = BaseFonts.H2,
                HorizontalAlignment = UIControlContentHorizontalAlignment.Left,
                VerticalAlignment = UIControlContentVerticalAlignment.Center,
                UserInteractionEnabled = false,
                AccessibilityIdentifier = PreferencesConstants.TypeHeaderA11yIdentifier,
                AdjustsFontSizeToFitWidth = true,
                MinimumScaleFactor = 0.5f
            };
            AddSubview(_typeLabel);

            // A UITextView that neither scrolls nor edits reports a natural size that fits its
            // text, so a long description can make the cell taller.
            _typeDescription = new PaddedTextView
            {
                BackgroundColor = BaseColors.White,
                Font = BaseFonts.TextOnDark,
                TextColor = BaseColors.DarkGray,
                TextInsets = new UIEdgeInsets(0f, 0f, 0f, 0f),
                Editable = false,
                ScrollEnabled = false,
                UserInteractionEnabled = false,
                AccessibilityIdentifier = PreferencesConstants.TypeDescriptionA11yIdentifier,
                LineBreakMode = UILineBreakMode.WordWrap
            };
            AddSubview(_typeDescription);

            // The email and text rows are set up identically apart from their accessibility
            // identifiers; a style change belongs in both.
            _emailSwitch = new LabelAndSwitchView
            {
                BackgroundColor = BaseColors.White,
                Label =
                {
                    Font = BaseFonts.LargeButtonText,
                    TextColor = BaseColors.ChineseBlack,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    AdjustsFontSizeToFitWidth = true,
                    MinimumScaleFactor = 0.5f
                },
                Switch =
                {
                    OnTintColor = BaseColors.LornerenRed,
                    BackgroundColor = BaseColors.Red
                },
                AccessibilityIdentifier = PreferencesConstants.EmailSwitchA11yIdentifier
            };
            AddSubview(_emailSwitch);

            _textSwitch = new LabelAndSwitchView
            {
                BackgroundColor = BaseColors.White,
                Label =
                {
                    Font = BaseFonts.LargeButtonText,
                    TextColor = BaseColors.ChineseBlack,
                    LineBreakMode = UILineBreakMode.WordWrap,
                    AdjustsFontSizeToFitWidth = true,
                    MinimumScaleFactor = 0.5f
                },
                Switch =
                {
                    OnTintColor = BaseColors.LornerenRed,
                    BackgroundColor = BaseColors.Red
                },
                AccessibilityIdentifier = PreferencesConstants.TextSwitchA11yIdentifier
            };
            AddSubview(_textSwitch);
        }

        private void CreateConstraints()
        {
            // The strings given to these dividers are the same ones used in the
            // VerticalStackPanelConstraints call below.
            var topSeparator = new HorizontalDivider("TopSeparator");
            AddSubview(topSeparator);

            var middleSeparator = new HorizontalDivider("MiddleSeparator");
            AddSubview(middleSeparator);

            var lowerSeparator = new HorizontalDivider("LowerSeparator");
            AddSubview(lowerSeparator);

            // Each switch gets a pair of height constraints, one at BaseConstants.Height55 and one
            // at zero. The two contradict each other, so no more than one of each pair can be
            // active at a time.
            _fullEmailHeight = _emailSwitch.Height().EqualTo(BaseConstants.Height55);
            _noEmailHeight = _emailSwitch.Height().EqualTo(0f);
            _fullTextHeight = _textSwitch.Height().EqualTo(BaseConstants.Height55);
            _noTextHeight = _textSwitch.Height().EqualTo(0);

            // These constraints only handle horizontal layout: every view spans the full width,
            // and the lower divider is also pinned to the bottom edge.
            this.AddConstraints(
                // TypeLabel
                _typeLabel.WithSameCenterX(this),
                _typeLabel.WithSameLeft(this),
                _typeLabel.WithSameRight(this),

                // TypeDescription
                _typeDescription.WithSameCenterX(this),
                _typeDescription.WithSameLeft(this),
                _typeDescription.WithSameRight(this),

                // TopSeparator
                topSeparator.AtLeftOf(this),
                topSeparator.AtRightOf(this),

                // EmailSwitch
                _emailSwitch.AtLeftOf(this),
                _emailSwitch.AtRightOf(this),

                // MiddleSeparator
                middleSeparator.AtLeftOf(this),
                middleSeparator.AtRightOf(this),

                // TextSwitch
                _textSwitch.AtLeftOf(this),
                _textSwitch.AtRightOf(this),

                // LowerSeparator
                lowerSeparator.AtLeftOf(this),
                lowerSeparator.AtRightOf(this),
                lowerSeparator.AtBottomOf(this)
            );

            // Views are listed in display order, heading first and lower divider last, each with a
            // spacing value. The heading and description get BaseConstants.Height10 and the
            // dividers and switch rows get 0. Only the last entry has true.
            var constraints = _typeLabel.VerticalStackPanelConstraints(this,
                nameof(TypeLabel), BaseConstants.Height10, false,
                nameof(TypeDescription), BaseConstants.Height10, false,
                "TopSeparator", 0f, false,
                nameof(EmailSwitch), 0f, false,
                "MiddleSeparator", 0f, false,
                nameof(TextSwitch), 0f, false,
                "LowerSeparator", 0f, true
            );

            AddConstraints(constraints);
        }

        private void CreateBindings()
        {
            // The cell binds to its row's SubscriptionViewModel; the fallback label has no source
            // there and stays shown.
            var bindingSet = this.CreateBindingSet<NotificationTypeSwitchesCell, Core.ViewModels.SubscriptionViewModel>();

            // BooleanToHiddenConverter turns the flag read from the path "ShowFallbackLabel" into
            // the heading's Hidden value.
            bindingSet.Bind(_typeLabel).For(v => v.Hidden)
                .To("ShowFallbackLabel")
                .WithConversion<BooleanToHiddenConverter>();

            bindingSet.Bind(_typeLabel).For(v => v.Title)
                .To(vm => vm.CategoryLabel);

            // The description string decides its own visibility through StringToHiddenConverter,
            // and the same string fills the text.
            bindingSet.Bind(_typeDescription).For(v => v.Hidden)
                .To(vm => vm.CategoryDescription)
                .WithConversion<StringToHiddenConverter>();

            bindingSet.Bind(_typeDescription).For(v => v.Text)
                .To(vm => vm.CategoryDescription);

            // A hidden switch row keeps its constraints, so its space in the vertical chain
            // remains unless a height constraint is changed.
            bindingSet.Bind(_emailSwitch).For(v => v.Hidden)
                .To(vm => vm.IsEmailSubscriptionAvailable)
                .WithConversion<BooleanToHiddenConverter>();

            // The target is given as a string: nameof(_emailSwitch.Label.Text) evaluates to
            // "Text", the label's text property.
            bindingSet.Bind(_emailSwitch.Label).For(nameof(_emailSwitch.Label.Text))
                .To(vm => vm.EmailHeader);

            bindingSet.Bind(_emailSwitch.Switch).For(v => v.On)
                .To(vm => vm.EmailSubscribedToggle);

            // Both switch rows bind Opacity to the same SwitchOpacity, so they dim and brighten
            // together.
            bindingSet.Bind(_emailSwitch).For(v => v.Opacity)
                .To(vm => vm.SwitchOpacity);

            bindingSet.Bind(_textSwitch).For(v => v.Hidden)
                .To(vm => vm.IsSmsSubscriptionAvailable)
                .WithConversion<BooleanToHiddenConverter>();

            // The email label's nameof is reused here and also evaluates to "Text", so it targets
            // the text row label's own Text.
            bindingSet.Bind(_textSwitch.Label).For(nameof(_emailSwitch.Label.Text))
                .To(vm => vm.SmsHeader);

            bindingSet.Bind(_textSwitch.Switch).For(v => v.On)
                .To(vm => vm.SmsSubscribedToggle);

            bindingSet.Bind(_textSwitch).For(v => v.Opacity)
                .To(vm => vm.SwitchOpacity);

            bindingSet.Apply();
        }
    }
}
