/*
 * Runs the autopay setup screen, where the view model's IsEditing and IsNotEditing flags decide
 * which parts show. The main vertical stack holds the header, account rows, tappable field buttons
 * with a start-date picker, the plan date rows, and the email and terms inputs. The button stack,
 * with save, cancel, a logo and a disclaimer, is placed below the inputs by constraints. Field
 * buttons run the view model's navigation or picker commands, and a confirmation question from the
 * view model arrives through ConfirmDeleteRecurringInteraction, which this controller shows as an
 * alert and answers.
 */
using System;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Models.AppSettings;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.ViewModels;
using UIKit;
using Fonts = PrisaLix.Mobile.iOS.Themes.Fonts;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AutoPayViewController : PushedNavigationViewController<Core.ViewModels.AutoPayViewModel>
	{
		private StackView _mainContentStack;

		private StackView _topDetailsStack;
		private UIImageView _makeLogo;
		private PaddedLabel _makeAndModelLabel;
		private PaddedLabel _amountDueLabel;
		private BorderedView _topBorder;


		private StackView _accountInfoStack;
		private FieldLabelWithValueView _scheduledPaymentView;
		private FieldLabelWithValueView _accountNumberFieldValueView;
		private FieldLabelWithValueView _planIdFieldValueView;

		private StackView _fieldsStack;
		private TwoColumnButtonTextFieldWithImage _amountToPayButton;
		private TwoColumnButtonTextFieldWithImage _paymentMethodButton;
		private TwoColumnButtonTextFieldWithImage _paymentFrequencyButton;
		private TwoColumnButtonTextFieldWithImage _planStartDateButton;
		private DatePicker _startDatePicker;
		private InlineValidationView _amountToPayValidationView;
		private InlineValidationView _paymentMethodValidationView;
		private InlineValidationView _planStartDateValidationView;

		private StackView _dateStackView;
		private FieldLabelWithValueView _planCreateDateLabel;
		private FieldLabelWithValueView _planStartDateLabel;
		private BorderedView _separatorView;
		private FieldLabelWithValueView _planEndDateLabel;
		private UILabel _finalPaymentNoteLabel;
		private BorderedView _dateBorder;

		private StackView _inputFieldsStack;
		private PaddedLabel _emailTitleLabel;
		private BorderedTextField _emailTextField;
		private InlineValidationView _emailValidationView;
		private UIView _spacingView;
		private InlineValidationView _termsAndConditionsValidationView;
		private CheckboxView _termsOfServiceCheckbox;

		private StackView _buttonStackView;
		private PaddedButton _saveEditButton;
		private PaddedButton _cancelButton;

		private UIImageView _speedPayLogo;

		private PaddedLabel _DCLADisclaimerLabel;

		
		/// <summary>
		/// Set-only binding target that receives the view model's interaction. CreateBindings
		/// subscribes to the stored interaction right after Apply, so the view model must expose a
		/// non-null interaction by then or the subscription throws.
		/// </summary>
		public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteRecurringInteraction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => _confirmDeleteRecurringInteraction = value;
		}
		IMvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteRecurringInteraction;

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

		protected override void CreateView()
		{
			base.CreateView();
			_mainContentStack = new StackView();
			_mainContentStack.Axis = UILayoutConstraintAxis.Vertical;
			_mainContentStack.Spacing = Sizes.Padding;
			Add(_mainContentStack);

			// The call order is the vertical order of the sections. DrawButtons runs last and does
			// not add to the main stack.
			DrawTopContent();
			DrawAccountInfo();
			DrawFieldButtons();
			DrawDateFields();
			DrawInputFields();
			DrawButtons();
		}
		
		private void DrawTopContent()
		{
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

			// This header matches the review screen's header: a bundled logo shown until the bound
			// image arrives, make and year, the amount, and a bottom border.
			Add(_makeLogo);
			Add(_makeAndModelLabel);
			Add(_amountDueLabel);
			Add(_topBorder);

			_topDetailsStack.AddArrangedSubviews
			(
				_makeLogo,
				_makeAndModelLabel,
				_amountDueLabel,
				_topBorder
			);

			_mainContentStack.AddArrangedSubview(_topDetailsStack);
		}

		private void DrawAccountInfo()
		{
			// The first row repeats the monthly payment text. Its caption's visibility is set by
			// the converter binding in CreateBindings.
			_scheduledPaymentView = new FieldLabelWithValueView(Strings.lblSpeedPayAmount);
			
			// The caption gets an accessibility identifier built from the client id and name
			// settings, so UI tests can find the account number for a given client.
			_accountNumberFieldValueView = new FieldLabelWithValueView(Strings.lblAccountNumber) { FieldLabel = { AccessibilityIdentifier =
				$"{UiTest.LblAccountNoViewList}_{CdmSdkConstants.ClientId}{AppSettings.Instance.ClientId}_{CdmSdkConstants.ClientName}Kona" } };
			_planIdFieldValueView = new FieldLabelWithValueView(Strings.lblPlanId);

			_accountInfoStack = new StackView();
			_accountInfoStack.Axis = UILayoutConstraintAxis.Vertical;
			_accountInfoStack.Spacing = Sizes.HalfUnitPadding;

			_accountInfoStack.AddArrangedSubviews
			(
				_scheduledPaymentView,
				_accountNumberFieldValueView,
				_planIdFieldValueView
			);

			_mainContentStack.AddArrangedSubview(_accountInfoStack);
		}

		private void DrawFieldButtons()
		{
			// Only the amount and payment method buttons are put through SetInitialState here.
			_amountToPayButton = new TwoColumnButtonTextFieldWithImage(Strings.lblAmount, 0);
			_amountToPayButton.SetInitialState();

			_paymentMethodButton = new TwoColumnButtonTextFieldWithImage(Strings.lblPaymentMethod, 1);
			_paymentMethodButton.SetInitialState();

			_paymentFrequencyButton = new TwoColumnButtonTextFieldWithImage(Strings.lblPaymentFrequency, 2);

			_planStartDateButton = new TwoColumnButtonTextFieldWithImage(Strings.lblStartDateAutopay, 2);
			
			// The picker is set up for autopay and reports completion through DonePressed, which
			// asks the view model to validate the chosen start date. Its date, its limits and its
			// visibility all come from bindings.
			_startDatePicker = new DatePicker();
			_startDatePicker.UpdatePickerForAutoPay();
			_startDatePicker.DonePressed += DatePicker_DonePressed;

			_amountToPayValidationView = new InlineValidationView();
			_paymentMethodValidationView = new InlineValidationView();
			_planStartDateValidationView = new InlineValidationView();

			_fieldsStack = new StackView();
			_fieldsStack.Axis = UILayoutConstraintAxis.Vertical;
			_fieldsStack.Spacing = Sizes.Padding;

			// Each validation view sits right under the control it reports on; the frequency
			// button has none. The date picker comes last, below the start-date button and its
			// message, and is visible only while ShowDatePicker is true.
			_fieldsStack.AddArrangedSubviews
			(
				_amountToPayButton,
				_amountToPayValidationView,
				_paymentMethodButton,
				_paymentMethodValidationView,
				_paymentFrequencyButton,
				_planStartDateButton,
				_planStartDateValidationView,
				_startDatePicker
			);

			_mainContentStack.AddArrangedSubview(_fieldsStack);
		}
		
		private void DrawDateFields()
		{
			_topBorder = new BorderedView(0, Colors.kUIColorBorderColorPatternAlpha, borderWidthBottom: 1);
			
			_planCreateDateLabel = new FieldLabelWithValueView(Strings.lblCreateDateAutoPay);
			_planStartDateLabel = new FieldLabelWithValueView(Strings.lblStartDateAutopay);

			_separatorView = new BorderedView(40, Colors.kUIColorBorderColor1Pattern, borderWidthTop: 1);
			
			_planEndDateLabel = new FieldLabelWithValueView(Strings.lblEndDateFinal);
			_finalPaymentNoteLabel = FieldLabelWithValueView.FieldLabelTitleView(
				Strings.lblFinalPaymentNote, UITextAlignment.Left,
				Fonts.MetropolisRegular, Sizes.FontSize14,
				Colors.kUIColorFormFieldTextFilledPattern, numberOfLines: 0);

			_dateBorder = new BorderedView(0, Colors.kUIColorBorderColorPatternAlpha, borderWidthBottom: 1);

			_dateStackView = new StackView();
			_dateStackView.Axis = UILayoutConstraintAxis.Vertical;
			_dateStackView.Spacing = Sizes.HalfUnitPadding;

			// The date section runs: a top border, the created and start date rows, a separator,
			// the end date with its note, and a closing border. The whole section is visible only
			// while IsEditing is true.
			_dateStackView.AddArrangedSubviews
			(
				_topBorder,
				_planCreateDateLabel,
				_planStartDateLabel,
				_separatorView,
				_planEndDateLabel,
				_finalPaymentNoteLabel,
				_dateBorder
			);

			_mainContentStack.AddArrangedSubview(_dateStackView);
		}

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

			// Email field, its message, a spacer, the terms message and the checkbox, in that
			// order. Like the date section, this stack is visible only while IsEditing is true.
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

		private void DrawButtons()
		{
			// Cancel is built as a secondary-styled button with a fixed title, which the
			// CancelButtonTitle binding then sets. Save gets its title, visibility and name
			// entirely from bindings.
			_cancelButton = PaddedButton.SecondaryButton(Strings.lblCancelAutopay);
			
			_saveEditButton = new PaddedButton();
			
			_speedPayLogo = new UIImageView();
			_speedPayLogo.ContentMode = UIViewContentMode.ScaleAspectFit;
			_speedPayLogo.Image = UIImage.FromBundle("SpeedPayImageLogo");
			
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
				_saveEditButton,
				_cancelButton,
				_speedPayLogo,
				_DCLADisclaimerLabel
			);

			Add(_buttonStackView);
		}

		protected override void CreateConstraints()
		{
			// The main stack hangs Padding below the scroll view top and spans the view less
			// Padding on each side. Each validation view is HeightSmallButton minus Padding tall,
			// and the logos have fixed sizes. The button stack sits QuadrupleUnitPadding below the
			// input stack and is pinned to the scroll view bottom with ViewPadding, which closes
			// the scroll content.
			View.AddConstraints
			(
				SetBaseConstraints(),

				_mainContentStack.AtTopOf(KeyboardFriendlyScrollView, Sizes.Padding),
				_mainContentStack.AtLeadingOf(View, Sizes.Padding),
				_mainContentStack.AtTrailingOf(View, Sizes.Padding),

				_makeLogo.Height().EqualTo(Sizes.HeightSB),
				_makeLogo.Width().EqualTo(Sizes.WidthSB),
				_topBorder.Height().EqualTo(1),
				
				_paymentMethodValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_amountToPayValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_planStartDateValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),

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
		
		protected override void CreateBindings()
		{
			var set = this.CreateBindingSet<AutoPayViewController, AutoPayViewModel>();

			set.Bind(_makeLogo).For(v => v.DownloadsImageFromUri)
				.To(vm => vm.ImageUrl);
			set.Bind(_makeAndModelLabel).For(v => v.Text)
				.To(vm => vm.MakeAndYear);
			set.Bind(_amountDueLabel).For(v => v.Text)
				.To(vm => vm.MonthlyPaymentText);
			
			// The title visibility is the inverse of IsEditing: the label title is hidden
			// when the payment is already scheduled. A binding keeps only its last converter, so
			// that one inverts.
			set.Bind(_scheduledPaymentView.FieldLabel).For(v => v.BindVisible())
			   .To(vm => vm.IsEditing)
			   .WithConversion(new BooleanInversionValueConverter())
			   .WithConversion(new BooleanToVisibilityValueConverter(), "inverse");
			set.Bind(_scheduledPaymentView).For(v => v.Value)
			   .To(vm => vm.MonthlyPaymentText);
			 
			set.Bind(_accountNumberFieldValueView).For(v => v.Value)
			   .To(vm => vm.AccountNumber);
			set.Bind(_planIdFieldValueView).For(v => v.Value)
			   .To(vm => vm.PlanId);
			// The plan id row shows only while IsEditing is true, whereas the start-date button
			// below shows only while IsNotEditing is true.
			set.Bind(_planIdFieldValueView).For(v => v.BindVisible())
			   .To(vm => vm.IsEditing);
			
			// The four field buttons show the current choices as their titles: the amount from
			// EnteredTotalAmountDue.Value, the method and frequency names, and the start date
			// formatted by StandardDateTimeOffset.
			set.Bind(_amountToPayButton.Button).For(v => v.Title)
			   .To(vm => vm.EnteredTotalAmountDue.Value);
			set.Bind(_paymentMethodButton.Button).For(v => v.Title)
			   .To(vm => vm.SelectedPaymentMethodName);
			set.Bind(_paymentFrequencyButton.Button).For(v => v.Title)
			   .To(vm => vm.ScheduledPaymentFrequencyText);
			set.Bind(_planStartDateButton.Button).For(v => v.Title)
			   .To(vm => vm.PlanStartDate.Value).WithConversion("StandardDateTimeOffset");
			set.Bind(_planStartDateButton).For(v => v.BindVisible())
			   .To(vm => vm.IsNotEditing);
			// Each field button's tap runs a view model command. The start-date button only runs
			// ShowDatePickerCommand; the picker appears when ShowDatePicker turns true.
			set.Bind(_amountToPayButton).For(v => v.TapCommand)
			   .To(vm => vm.GoToAmountToPayCommand);
			set.Bind(_paymentMethodButton).For(v => v.TapCommand)
			   .To(vm => vm.GoToPaymentMethodCommand);
			set.Bind(_paymentFrequencyButton).For(v => v.TapCommand)
			   .To(vm => vm.GoToPaymentFrequencyCommand);
			set.Bind(_planStartDateButton).For(v => v.TapCommand)
			   .To(vm => vm.ShowDatePickerCommand);
			
			// Two-way: moving the picker writes PlanStartDate.Value, and the view model can move
			// the picker. MinDate and MaxDate, bound next, limit the dates offered.
			set.Bind(_startDatePicker)
			   .For(v => v.Date)
			   .To(vm => vm.PlanStartDate.Value)
			   .TwoWay();
			set.Bind(_startDatePicker)
			   .For(v => v.MinDate)
			   .To(vm => vm.PlanStartMinDatePickerDate);
			set.Bind(_startDatePicker)
			   .For(v => v.MaxDate)
			   .To(vm => vm.PlanStartMaxDatePickerDate);
			set.Bind(_startDatePicker).For(v => v.BindVisible())
			   .To(vm => vm.ShowDatePicker);
			
			// Each validation view shows the first error of its field while that field's
			// ShowMessage is true. The payment method message comes from SelectedWallet, not from
			// the name shown on the button.
			set.Bind(_amountToPayValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.EnteredTotalAmountDue.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_amountToPayValidationView).For(v => v.Visible)
			   .To(vm => vm.EnteredTotalAmountDue.ShowMessage);
			set.Bind(_paymentMethodValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.SelectedWallet.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_paymentMethodValidationView).For(v => v.Visible)
			   .To(vm => vm.SelectedWallet.ShowMessage);
			set.Bind(_planStartDateValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.PlanStartDate.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_planStartDateValidationView).For(v => v.Visible)
			   .To(vm => vm.PlanStartDate.ShowMessage);
			
			// The create-date row shows the date the plan was made, the start-date row its start.
			set.Bind(_planCreateDateLabel).For(v => v.Value)
			   .To(vm => vm.AutoPay.CreateDate).WithConversion("StandardDateTimeOffset");
			set.Bind(_planStartDateLabel).For(v => v.Value)
			   .To(vm => vm.DueDate).WithConversion("StandardDateTimeOffset");
			set.Bind(_planEndDateLabel).For(v => v.Value)
			   .To(vm => vm.PlanEndDate).WithConversion("StandardDateTimeOffset");
			
			// Email and terms follow the same pattern as the rest: values are bound two-way, and
			// ShowMessage drives both the border color and the message view.
			set.Bind(_emailTextField).For(v => v.Text)
			   .To(vm => vm.EmailField.Value)
			   .TwoWay();
			set.Bind(_emailTextField.BottomBorder).For(v => v.BackgroundColor)
			   .To(vm => vm.EmailField.ShowMessage)
			   .WithConversion(new ErrorToBottomBorderColorConverter());
			set.Bind(_emailValidationView.ErrorLabel).For(v => v.Text)
			   .To(vm => vm.EmailField.FirstErrorMessage)
			   .WithConversion(new StringToFormattedStringConverter());
			set.Bind(_emailValidationView).For(v => v.Visible)
			   .To(vm => vm.EmailField.ShowMessage);
			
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
			
			// Save's visibility follows IsUpdateButtonVisible, independent of IsEditing, and
			// BindName sets its name from SaveText.
			set.Bind(_saveEditButton).For(v => v.Title)
			   .To(vm => vm.UpdateButtonTitle);
			set.Bind(_saveEditButton).For(v => v.BindVisible())
			   .To(vm => vm.IsUpdateButtonVisible);
			set.Bind(_saveEditButton).For(v => v.BindName())
			   .To(vm => vm.SaveText);
			set.Bind(_cancelButton).For(v => v.Title)
			   .To(vm => vm.CancelButtonTitle);
			
			set.Bind(_dateStackView).For(v => v.BindVisible())
			   .To(vm => vm.IsEditing);
			set.Bind(_inputFieldsStack).For(v => v.BindVisible())
			   .To(vm => vm.IsEditing);

			set.Bind(this).For(nameof(ConfirmDeleteRecurringInteraction))
			   .To(vm => vm.ConfirmDeleteRecurringInteraction)
			   .OneWay();
			
			set.Apply();

			// Both buttons run their commands directly from event handlers, so their enabled state
			// is not bound to CanExecute. The cancel button runs GoBackCommand.
			_saveEditButton.TouchUpInside += (sender, args) => ((AutoPayViewModel)ViewModel).SaveEditChangesCommand.Execute();
			_cancelButton.TouchUpInside += (sender, args) => ((AutoPayViewModel)ViewModel).GoBackCommand.Execute();
			
			_confirmDeleteRecurringInteraction.Requested += OnInteractionRequested;
		}

		/// <summary>
		/// Validation runs when the picker's done button is pressed, not on each change of the
		/// two-way bound date.
		/// </summary>
		private void DatePicker_DonePressed(object sender, EventArgs e)
		{
			((AutoPayViewModel)ViewModel).ValidateSpeedPayStartSelectionCommand.Execute();
		}

		/// <summary>
		/// async void because it is an event handler. The alert is built from the question's title,
		/// message and actions, presented on the navigation controller along with
		/// CancelButtonIndex, and the awaited result is handed back through Complete. A null
		/// question returns at once and is never completed.
		/// </summary>
		private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
		{
			if (eventArgs.Value == null) return;

			var alert = UIAlertController.Create(eventArgs.Value.Title, eventArgs.Value.Message, UIAlertControllerStyle.Alert);
			foreach (var alertAction in eventArgs.Value.AlertActions) alert.AddAction(alertAction.ToAlertAction());

			DialogOptionResult result = await this.NavigationController.PresentAlertAsync(alert, eventArgs.Value.CancelButtonIndex);
			eventArgs.Value.Complete(result);
		}
        
		/// <summary>
		/// The custom navigation bar is switched on here and off in ViewWillDisappear. The two
		/// calls must stay paired, or the bar stays visible on screens shown after this one.
		/// </summary>
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			NavigationController.ToggleCustomNavBarVisibility(true, animated);
		}
        
		public override void ViewWillDisappear(bool animated)
		{
			base.ViewWillDisappear(animated);
			NavigationController.ToggleCustomNavBarVisibility(false, animated);
		}
	}
}
