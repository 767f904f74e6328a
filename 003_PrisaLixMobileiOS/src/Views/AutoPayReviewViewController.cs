/*
 * Shows a read-only summary of an autopay plan before it is scheduled, together with an email
 * field and a terms checkbox. CreateView builds a vertical main stack and fills it, top to bottom,
 * with the header details (logo, make and year, amount), the review rows and the input fields. The
 * button stack, holding the schedule button, a logo and a disclaimer, sits outside that stack and
 * is placed below it by constraints. CreateBindings fills every displayed value from the view
 * model, binds the email and checkbox both ways, and the schedule button runs ScheduleCommand
 * through an event handler.
 */
using System;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Models.AppSettings;
using MvvmCross.Binding.BindingContext;
using UIKit;
using Fonts = PrisaLix.Mobile.iOS.Themes.Fonts;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AutoPayReviewViewController : PushedNavigationViewController<Core.ViewModels.AutoPayReviewViewModel>
	{
		private StackView _mainContentStack;

		private StackView _topDetailsStack;
		private UIImageView _makeLogo;
		private PaddedLabel _makeAndModelLabel;
		private PaddedLabel _amountDueLabel;
		private BorderedView _topBorder;
		private StackView _reviewInfoStack;
		private FieldLabelWithValueView _paymentDueView;
		private FieldLabelWithValueView _accountNumberFieldValueView;
		private FieldLabelWithValueView _amountToPayView;
		private FieldLabelWithValueView _paymentMethodView;
		private FieldLabelWithValueView _paymentFrequencyView;
		private FieldLabelWithValueView _startDateView;
		private FieldLabelWithValueView _endDateView;
		private UIView _divider;
		private UILabel _finalPaymentLabel;
		
		private StackView _inputFieldsStack;
		private PaddedLabel _emailTitleLabel;
		private BorderedTextField _emailTextField;
		private InlineValidationView _emailValidationView;
		private UIView _spacingView;
		private InlineValidationView _termsAndConditionsValidationView;
		private CheckboxView _termsOfServiceCheckbox;

		private StackView _buttonStackView;
		private PaddedButton _scheduleButton;

		private UIImageView _speedPayLogo;

		private PaddedLabel _DCLADisclaimerLabel;

		protected override bool ScreenDisplaysLiveChatIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}
		protected override bool UseScrollViewForEntireView
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}
		protected override bool DetectViewTap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}
		protected override bool HideKeyboardOnViewTap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}
		protected override bool DetectKeyboardAppearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateView()
		{
			base.CreateView();
			_mainContentStack = new StackView();
			_mainContentStack.Axis = UILayoutConstraintAxis.Vertical;
			_mainContentStack.Spacing = Sizes.Padding;
			// The main stack must be in the view before the Draw methods run, because each of them
			// except DrawButtons appends its section to it. Their call order is the section order
			// on screen.
			Add(_mainContentStack);

			DrawTopContent();
			DrawReviewInfo();
			DrawInputFields();
			DrawButtons();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawTopContent()
		{
			// The bundled image is what shows until the DownloadsImageFromUri binding supplies the
			// picture from ImageUrl.
			_makeLogo = new UIImageView(new CGRect(0, 0, 50f, 60f));
			_makeLogo.ContentMode = UIViewContentMode.ScaleAspectFit;
			_makeLogo.UserInteractionEnabled = true;
			_makeLogo.Image = UIImage.FromBundle("SpeedPaySMLogo");

			_makeAndModelLabel = new PaddedLabel(25,20);
			_makeAndModelLabel.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize16);
			_makeAndModelLabel.TextAlignment = UITextAlignment.Center;
			_makeAndModelLabel.Lines = 0;

			_amountDueLabel = new PaddedLabel(25, Sizes.UnitPadding);
			_amountDueLabel.AccessibilityIdentifier = UiTest.AmountDueLabelViewList;
			_amountDueLabel.Font = UIFont.FromName(Fonts.MetropolisMedium, Sizes.FontSize24);
			_amountDueLabel.TextColor = Colors.kUIColorBrandGreen;

			_topBorder = new BorderedView(0, Colors.kUIColorBorderColorPatternAlpha, borderWidthBottom: 1);

			_topDetailsStack = new StackView();
			_topDetailsStack.Axis = UILayoutConstraintAxis.Vertical;
			_topDetailsStack.Spacing = Sizes.Padding;
			_topDetailsStack.LayoutMargins = new UIEdgeInsets();

			Add(_makeLogo);
			Add(_makeAndModelLabel);
			Add(_amountDueLabel);
			Add(_topBorder);

			// Arranged top to bottom: logo, make and model, amount, then a bottom border.
			// CreateConstraints fixes the border's height at one point, so it works as a separator
			// line above the review rows.
			_topDetailsStack.AddArrangedSubviews
			(
				_makeLogo,
				_makeAndModelLabel,
				_amountDueLabel,
				_topBorder
			);

			_mainContentStack.AddArrangedSubview(_topDetailsStack);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawReviewInfo()
		{
			_paymentDueView = new FieldLabelWithValueView(Strings.lblSpeedPayAmount);
			// The caption's accessibility identifier joins the UiTest prefix, the client id
			// constant, AppSettings' ClientId and the client name constant. This lets a UI test
			// locate the account number row for a given client.
			_accountNumberFieldValueView = new FieldLabelWithValueView(Strings.lblAccountNumber) { FieldLabel = { AccessibilityIdentifier =
				$"{UiTest.LblAccountNoViewList}_{CdmSdkConstants.ClientId}{AppSettings.Instance.ClientId}_{CdmSdkConstants.ClientName}Kona" } };

			_amountToPayView = new FieldLabelWithValueView(Strings.lblAmount);
			_paymentMethodView = new FieldLabelWithValueView(Strings.lblPaymentMethod);
			_paymentFrequencyView = new FieldLabelWithValueView(Strings.lblPaymentFrequency);
			
			_startDateView = new FieldLabelWithValueView(Strings.lblStartDateAutopay);

			_endDateView = new FieldLabelWithValueView(Strings.lblEndDateFinal);
			// This is a plain multi-line label, not a value row. numberOfLines 0 lets the note
			// wrap to as many lines as it needs.
			_finalPaymentLabel = FieldLabelWithValueView.FieldLabelTitleView(
				Strings.finalPaymentCannotBeScheduled, UITextAlignment.Left,
				Fonts.MetropolisRegular, Sizes.FontSize14,
				Colors.kUIColorFormFieldTextFilledPattern, numberOfLines: 0);

			// A divider whose frame is one point high, set between the end-date row and the final
			// payment note.
			_divider = new UIView
			{
				Frame = new CGRect(0, Sizes.QuarterUnitPadding, 0, 1),
				BackgroundColor = Colors.kUIColorBorderColorPatternAlpha
			};

			_reviewInfoStack = new StackView();
			_reviewInfoStack.Axis = UILayoutConstraintAxis.Vertical;
			_reviewInfoStack.Spacing = Sizes.HalfUnitPadding;

			_reviewInfoStack.AddArrangedSubviews
			(
				_paymentDueView,
				_accountNumberFieldValueView,
				_amountToPayView,
				_paymentMethodView,
				_paymentFrequencyView,
				_startDateView,
				_endDateView,
				_divider,
				_finalPaymentLabel
			);

			_mainContentStack.AddArrangedSubview(_reviewInfoStack);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawInputFields()
		{
			_emailTitleLabel = GetAccessibilityPaddedLabel(Strings.eMailAddress);
			_emailTextField = new BorderedTextField();
			_emailValidationView = new InlineValidationView();

			_spacingView = new UIView();

			_termsAndConditionsValidationView = new InlineValidationView();
			_termsOfServiceCheckbox = new CheckboxView(UiTest.ScheduleIpsTermsCheckboxViewList, Strings.termsandconditionsIPS);

			_inputFieldsStack = new StackView();
			_inputFieldsStack.Axis = UILayoutConstraintAxis.Vertical;
			_inputFieldsStack.Spacing = Sizes.Padding;

			// The email validation view sits under the email field, while the terms validation
			// view sits above the checkbox. _spacingView separates the email group from the terms
			// group.
			_inputFieldsStack.AddArrangedSubviews
			(
				_emailTitleLabel,
				_emailTextField,
				_emailValidationView,
				_spacingView,
				_termsAndConditionsValidationView,
				_termsOfServiceCheckbox
			);

			_mainContentStack.AddArrangedSubview(_inputFieldsStack);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawButtons()
		{
			_scheduleButton = new PaddedButton
			{
				TitleEdgeInsets = new UIEdgeInsets(
					Sizes.UnitPadding, 
					Sizes.UnitPadding, 
					Sizes.UnitPadding, 
					Sizes.UnitPadding)
			};

			_speedPayLogo = new UIImageView();
			_speedPayLogo.ContentMode = UIViewContentMode.ScaleAspectFit;
			_speedPayLogo.Image = UIImage.FromBundle("SpeedPayImageLogo");
			
			// The disclaimer text is fetched once, at build time, from StringService. Word wrap
			// with a zero line limit lets it span as many lines as the width requires.
			_DCLADisclaimerLabel = new PaddedLabel(20, Sizes.QuarterUnitPadding);
			_DCLADisclaimerLabel.Text = StringService.Instance.GetStandardDisclaimerV2();
			_DCLADisclaimerLabel.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize10);
			_DCLADisclaimerLabel.TextColor = Colors.kUIColorFormFieldPlaceHolder;
			_DCLADisclaimerLabel.LineBreakMode = UILineBreakMode.WordWrap;
			_DCLADisclaimerLabel.Lines = 0;
			_DCLADisclaimerLabel.SizeToFit();
			
			_buttonStackView = new StackView();
			_buttonStackView.Axis = UILayoutConstraintAxis.Vertical;
			_buttonStackView.Spacing = Sizes.QuadrupleUnitPadding;

			_buttonStackView.AddArrangedSubviews
			(
				_scheduleButton,
				_speedPayLogo,
				_DCLADisclaimerLabel
			);

			// The button stack goes into the root content, not into the main stack, so only the
			// rules in CreateConstraints position it.
			Add(_buttonStackView);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateConstraints()
		{
			// SetBaseConstraints' result is added together with this screen's own rules. The main
			// stack hangs Padding below the scroll view top and spans the view width less Padding
			// on each side. The button stack sits QuadrupleUnitPadding below the input stack and
			// is pinned to the scroll view bottom with ViewPadding, which closes the scroll
			// content. The schedule button takes the input stack's width, and each validation view
			// gets the fixed height HeightSmallButton minus Padding.
			View.AddConstraints
			(
				SetBaseConstraints(),
				
				_mainContentStack.AtTopOf(KeyboardFriendlyScrollView, Sizes.Padding),
				_mainContentStack.AtLeadingOf(View, Sizes.Padding),
				_mainContentStack.AtTrailingOf(View, Sizes.Padding),
				
				_scheduleButton.WithSameWidth(_inputFieldsStack),

				_makeLogo.Height().EqualTo(Sizes.HeightSB),
				_makeLogo.Width().EqualTo(Sizes.WidthSB),
				_topBorder.Height().EqualTo(1),

				_emailValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_termsAndConditionsValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				
				_speedPayLogo.Height().EqualTo(Sizes.HeightSpeedPaySmallImage),
				_speedPayLogo.Width().EqualTo(Sizes.WidthSpeedPaySmallImage),
				
				_buttonStackView.Below(_inputFieldsStack, Sizes.QuadrupleUnitPadding),
				_buttonStackView.AtLeadingOf(View, Sizes.Padding),
				_buttonStackView.AtTrailingOf(View, Sizes.Padding),
				_buttonStackView.AtBottomOf(KeyboardFriendlyScrollView, Sizes.ViewPadding)
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			var set = this.CreateBindingSet<AutoPayReviewViewController, Core.ViewModels.AutoPayReviewViewModel>();

			set.Bind(_makeLogo).For(v => v.DownloadsImageFromUri)
				.To(vm => vm.ImageUrl);
			set.Bind(_makeAndModelLabel).For(v => v.Text)
				.To(vm => vm.MakeAndYear);
			// MonthlyPaymentText feeds both the large amount label and the first review row.
			set.Bind(_amountDueLabel).For(v => v.Text)
				.To(vm => vm.MonthlyPaymentText);
			
			set.Bind(_paymentDueView).For(v => v.Value)
			   .To(vm => vm.MonthlyPaymentText);
			set.Bind(_accountNumberFieldValueView).For(v => v.Value)
			   .To(vm => vm.AccountNumber);
			
			set.Bind(_amountToPayView).For(v => v.Value)
			   .To(vm => vm.PaymentAmount);
			set.Bind(_paymentMethodView).For(v => v.Value)
			   .To(vm => vm.PaymentMethod);
			set.Bind(_paymentFrequencyView).For(v => v.Value)
			   .To(vm => vm.Frequency);
			
			set.Bind(_startDateView).For(v => v.Value)
			   .To(vm => vm.StartDate);
			set.Bind(_endDateView).For(v => v.Value)
			   .To(vm => vm.EndDate);
			
			// Two-way: typing writes Email.Value, and view model changes rewrite the field. The
			// same ShowMessage flag drives the border color and the validation view's visibility,
			// while the view shows FirstErrorMessage.
			set.Bind(_emailTextField).For(v => v.Text)
			   .To(vm => vm.Email.Value)
			   .TwoWay();
			set.Bind(_emailTextField.BottomBorder).For(v => v.BackgroundColor)
			   .To(vm => vm.Email.ShowMessage)
			   .WithConversion(new ErrorToBottomBorderColorConverter());
			set.Bind(_emailValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.Email.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_emailValidationView).For(v => v.Visible)
			   .To(vm => vm.Email.ShowMessage);
			
			// The checkbox state and TermsAndConditionsField.Value stay in step in both
			// directions, and LinkUrl gives the checkbox its terms link from
			// TermsAndConditionsUri.
			set.Bind(_termsOfServiceCheckbox).For(v => v.Selected)
			   .To(vm => vm.TermsAndConditionsField.Value)
			   .TwoWay();
			set.Bind(_termsOfServiceCheckbox).For(v => v.LinkUrl)
			   .To(vm => vm.TermsAndConditionsUri);
			set.Bind(_termsAndConditionsValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.TermsAndConditionsField.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_termsAndConditionsValidationView).For(v => v.Visible)
			   .To(vm => vm.TermsAndConditionsField.ShowMessage);
			
			set.Bind(_scheduleButton).For(v => v.Title)
			   .To(vm => vm.EditScheduleButtonTitle);

			set.Apply();

			// The schedule button goes through this event handler rather than a command binding,
			// so nothing here ties the button's enabled state to ScheduleCommand's CanExecute.
			_scheduleButton.TouchUpInside += _scheduleButton_TouchUpInside;
		}
		
		/// <summary>
		/// Runs ScheduleCommand on the view model with a null parameter.
		/// </summary>
		private void _scheduleButton_TouchUpInside(object sender, EventArgs e)
		{
			((Core.ViewModels.AutoPayReviewViewModel)ViewModel).ScheduleCommand.Execute(null);
		}
	}
}
