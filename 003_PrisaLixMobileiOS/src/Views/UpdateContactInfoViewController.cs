/*
 * Edits the user's mailing address and phone numbers. CreateView stacks an address section, a
 * phone section ending in an apply-to-all-accounts checkbox, and a bottom stack holding the update
 * button and a note. Every text field and the checkbox are bound two-way to the view model, and
 * each validated field has an InlineValidationView that shows the field's first error while its
 * ShowMessage flag is set. The region and country rows are buttons with dropdowns whose items,
 * selection and commands come from the view model, some of them looked up by name. The update
 * button runs UpdateContactInfoCommand.
 */
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.ViewModels;
using UIKit;
using Fonts = PrisaLix.Mobile.iOS.Themes.Fonts;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class UpdateContactInfoViewController : PushedNavigationViewController<Core.ViewModels.UpdateContactInfoViewModel>
	{
		private StackView _mainContentStack;
		
		private StackView _addressInputStack;
		private PaddedLabel _addressLabel;
		private BorderedTextField _addressFirstLineTextField;
		private InlineValidationView _addressFirstLineValidationView;
		private BorderedTextField _addressSecondLineTextField;
		private BorderedTextField _cityTextField;
		private InlineValidationView _cityValidationView;
		private TwoColumnButtonTextFieldWithImage _geoRegionButton;
		private InlineValidationView _geoRegionValidationView;
		private TwoColumnButtonTextFieldWithImage _countryButton;
		private InlineValidationView _countryValidationView;
		private BorderedTextField _postalZipCodeTextField;
		private InlineValidationView _postalZipCodeValidationView;
		
		private StackView _phoneInputStack;
		private PaddedLabel _phoneLabel;
		private BorderedTextField _homeTextField;
		private InlineValidationView _homeValidationView;
		private BorderedTextField _workTextField;
		private InlineValidationView _workValidationView;
		private BorderedTextField _cellTextField;
		private InlineValidationView _cellValidationView;
		
		/// <summary>
		/// Made with the phone fields, arranged in the phone stack and bound to ApplyToAllAccounts.
		/// </summary>
		private CheckboxView _applyToAllAccountsCheckbox;
		
		private StackView _bottomStackView;
		private PaddedButton _updateAccountButton;
		private PaddedTextView _addressChangeInformationTextView;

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
			// The main stack must be in the view before DrawAddressContent and DrawPhoneContent
			// append their sections to it. DrawBottomContent instead adds its stack straight to
			// the view.
			Add(_mainContentStack);

			DrawAddressContent();
			DrawPhoneContent();
			DrawBottomContent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawAddressContent()
		{
			_addressLabel = GetAccessibilityPaddedLabel(Strings.addressYourAddress);

			// Each text field gets a localized placeholder and a UiTest identifier so UI tests can
			// find it.
			_addressFirstLineTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Address_Street_Hint, 
				identifier: UiTest.ProfileAddress1txt
			);
			
			_addressFirstLineValidationView = new InlineValidationView();

			// The second address line has no validation view and binds to the plain AddressLineTwo
			// property rather than to a field object.
			_addressSecondLineTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Address_Unit_Hint,
				identifier: UiTest.ProfileAddress2txt
			);

			_cityTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Address_City_Hint,
				identifier: UiTest.ProfileCityTxt
			);
			
			_cityValidationView = new InlineValidationView();
			
			// The region and country rows are constructed with only a UiTest identifier. Their
			// button titles are filled in by bindings from the field values.
			_geoRegionButton = new TwoColumnButtonTextFieldWithImage(UiTest.ProfileStateBtn);
			
			_geoRegionValidationView = new InlineValidationView();
			
			_countryButton = new TwoColumnButtonTextFieldWithImage(UiTest.ProfileCountryBtn);
			
			_countryValidationView = new InlineValidationView();
			
			_postalZipCodeTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Address_Zip_Hint,
				identifier: UiTest.ProfileZipTxt
			);
			
			_postalZipCodeValidationView = new InlineValidationView();
			
			_addressInputStack = new StackView();
			_addressInputStack.Axis = UILayoutConstraintAxis.Vertical;
			_addressInputStack.Spacing = Sizes.Padding;

			// Each validation view follows directly below its control, so a message appears under
			// the input it concerns.
			_addressInputStack.AddArrangedSubviews
			(
				_addressLabel,
				_addressFirstLineTextField,
				_addressFirstLineValidationView,
				_addressSecondLineTextField,
				_cityTextField,
				_cityValidationView,
				_geoRegionButton,
				_geoRegionValidationView,
				_countryButton,
				_countryValidationView,
				_postalZipCodeTextField,
				_postalZipCodeValidationView
			);
			
			_mainContentStack.AddArrangedSubview(_addressInputStack);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawPhoneContent()
		{
			_phoneLabel = GetAccessibilityPaddedLabel(Strings.profile10DigitPhoneNumber_Label);

			// All three phone fields open the numeric phone pad.
			_homeTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Home_Hint, 
				keyboardType: UIKeyboardType.PhonePad,
				identifier: UiTest.ProfileHomePhnTxt
			);
			
			_homeValidationView = new InlineValidationView();

			_workTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Work_Hint,
				keyboardType: UIKeyboardType.PhonePad,
				identifier: UiTest.ProfileWorkPhnTxt
			);
			
			_workValidationView = new InlineValidationView();

			_cellTextField = new BorderedTextField(
				placeholderText: Strings.payoff_Cell_Hint,
				keyboardType: UIKeyboardType.PhonePad,
				identifier: UiTest.ProfileCellPhnTxt
			);
			
			_cellValidationView = new InlineValidationView();

			// The checkbox is built from ElementIDs values, then its title is replaced with the
			// localized text for the apply-to-all key.
			_applyToAllAccountsCheckbox = new CheckboxView(ElementIDs.ApplyToAllAccountsToggle, ElementIDs.ApplyToAllAccountsToggleText);
			_applyToAllAccountsCheckbox.TitleLabel.Text = Strings.GetString("apply_to_all_accounts_toggle_text");

			_phoneInputStack = new StackView();
			_phoneInputStack.Axis = UILayoutConstraintAxis.Vertical;
			_phoneInputStack.Spacing = Sizes.Padding;

			_phoneInputStack.AddArrangedSubviews
			(
				_phoneLabel,
				_homeTextField,
				_homeValidationView,
				_workTextField,
				_workValidationView,
				_cellTextField,
				_cellValidationView,
				_applyToAllAccountsCheckbox
			);

			_mainContentStack.AddArrangedSubview(_phoneInputStack);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawBottomContent()
		{
			_updateAccountButton = new PaddedButton();

			// A read-only, non-scrolling text view. With scrolling off it sizes to its text under
			// auto layout, and its background copies the view's background color as it is when
			// this line runs.
			_addressChangeInformationTextView = new PaddedTextView();
			_addressChangeInformationTextView.Text = Strings.addressChangeInformation;
			_addressChangeInformationTextView.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize10);
			_addressChangeInformationTextView.TextColor = Colors.kUIColorFormFieldPlaceHolder;
			_addressChangeInformationTextView.TextAlignment = UITextAlignment.Left;
			_addressChangeInformationTextView.Editable = false;
			_addressChangeInformationTextView.ScrollEnabled = false;
			_addressChangeInformationTextView.BackgroundColor = View.BackgroundColor;
			_addressChangeInformationTextView.SizeToFit();

			_bottomStackView = new StackView();
			_bottomStackView.Axis = UILayoutConstraintAxis.Vertical;
			_bottomStackView.Spacing = Sizes.QuadrupleUnitPadding;

			_bottomStackView.AddArrangedSubviews
			(
				_updateAccountButton,
				_addressChangeInformationTextView
			);

			Add(_bottomStackView);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateConstraints()
		{
			// Every validation view gets the same fixed height, HeightSmallButton minus Padding.
			// The bottom stack sits Padding below the phone stack and is pinned to the scroll view
			// bottom with ViewPadding, which ends the scroll content.
			View.AddConstraints
			(
				SetBaseConstraints(),

				_addressFirstLineValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_cityValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_geoRegionValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_countryValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_postalZipCodeValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				
				_homeValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_workValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				_cellValidationView.Height().EqualTo(Sizes.HeightSmallButton - Sizes.Padding),
				
				_mainContentStack.AtTopOf(KeyboardFriendlyScrollView, Sizes.Padding),
				_mainContentStack.AtLeadingOf(View, Sizes.Padding),
				_mainContentStack.AtTrailingOf(View, Sizes.Padding),
				
				_bottomStackView.Below(_phoneInputStack, Sizes.Padding),
				_bottomStackView.AtLeadingOf(View, Sizes.Padding),
				_bottomStackView.AtTrailingOf(View, Sizes.Padding),
				_bottomStackView.AtBottomOf(KeyboardFriendlyScrollView, Sizes.ViewPadding)                
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			AccessibilityIdentifier = UiTest.ProfileViewList;

			var set = this.CreateBindingSet<UpdateContactInfoViewController, Core.ViewModels.UpdateContactInfoViewModel>();

			// Two-way text bindings: typing writes each field's Value, and view model changes
			// write back into the text fields.
			set.Bind(_addressFirstLineTextField).For(v => v.Text)
				.To(vm => vm.AddressLineOneField.Value)
				.TwoWay();
			set.Bind(_addressSecondLineTextField).For(v => v.Text)
				.To(vm => vm.AddressLineTwo)
				.TwoWay();
			set.Bind(_cityTextField).For(v => v.Text)
				.To(vm => vm.CityField.Value)
				.TwoWay();
			
			set.Bind(_postalZipCodeTextField).For(v => v.Text)
				.To(vm => vm.ZipField.Value)
				.TwoWay();
			
			set.Bind(_homeTextField).For(v => v.Text)
				.To(vm => vm.HomePhoneField.Value)
				.TwoWay();
			set.Bind(_workTextField).For(v => v.Text)
				.To(vm => vm.WorkPhoneField.Value)
				.TwoWay();
			set.Bind(_cellTextField).For(v => v.Text)
				.To(vm => vm.CellPhoneField.Value)
				.TwoWay();
			
			// The region button shows GeoRegionField.Value as its title. The same value, passed
			// through ConfirmationInputItemConverter, selects the dropdown entry, and the list
			// items use that converter too.
			set.Bind(_geoRegionButton.Button).For(v => v.Title)
				.To(vm => vm.GeoRegionField.Value);
			set.Bind(_geoRegionButton.Dropdown).For(v => v.ItemsSource)
				.To(vm => vm.GeoRegionList)
				.WithConversion(new ConfirmationInputItemConverter(), null);
			set.Bind(_geoRegionButton.Dropdown).For(v => v.Selected)
				.To(vm => vm.GeoRegionField.Value)
				.WithConversion(new ConfirmationInputItemConverter(), null);
			// The clear button's visibility comes from the region value through
			// BooleanToVisibilityValueConverter with the "inverse" parameter.
			set.Bind(_geoRegionButton.Dropdown.ClearButton).For(v => v.BindVisible())
				.To(vm => vm.GeoRegionField.Value)
				.WithConversion(new BooleanToVisibilityValueConverter(), "inverse");            
			// These three commands are bound by name strings, so each name must match a view model
			// property exactly; a mismatch is not caught at compile time.
			set.Bind(_geoRegionButton.Dropdown).For(v => v.DidSelectCleaerCommand)
				.To("GeoRegionSubRegionClearCommand");            
			set.Bind(_geoRegionButton.Dropdown).For(v => v.InvokeOnCommand)
				.To("GeoRegionSubRegionSelectCommand");            
			set.Bind(_geoRegionButton.Dropdown).For(v => v.IsOpenChanged)
				.To("GeoRegionSubRegionExpandedChangedCommand");            
			set.Bind(_geoRegionButton.Dropdown).For(v => v.IsExpandable)
				.To(vm => vm.GeoRegionField.IsEnabled);
			set.Bind(_geoRegionButton).For(v => v.InvalidState)
				.To(vm => vm.GeoRegionField.ShowMessage);
			set.Bind(_geoRegionValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.GeoRegionField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_geoRegionValidationView).For(v => v.Visible)
				.To(vm => vm.GeoRegionField.ShowMessage);

			set.Bind(_countryButton.Button).For(v => v.Title)
				.To(vm => vm.CountryField.Value);
			// Country items go through UpdateContactInfoCountryConverter and the selection through
			// SingleObjectToIdentifiedObjectConverter, whereas the region row uses one converter
			// for both. Choosing a country runs OnSelectCountryCommand.
			set.Bind(_countryButton.Dropdown).For(v => v.ItemsSource)
				.To(vm => vm.CountryList)
				.WithConversion(new UpdateContactInfoCountryConverter(), null);
			set.Bind(_countryButton.Dropdown).For(v => v.Selected)
				.To(vm => vm.CountryField.Value)
				.WithConversion(new SingleObjectToIdentifiedObjectConverter(), null);
			set.Bind(_countryButton.Dropdown).For(v => v.InvokeOnCommand)
				.To(vm => vm.OnSelectCountryCommand);            
			set.Bind(_countryButton.Dropdown).For(v => v.IsOpenChanged)
				.To("CountryExpandedChangedCommand");            
			set.Bind(_countryButton.Dropdown).For(v => v.IsExpandable)
				.To(vm => vm.CountryField.IsEnabled);
			set.Bind(_countryButton).For(v => v.InvalidState)
				.To(vm => vm.CountryField.ShowMessage);
			set.Bind(_countryValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.CountryField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_countryValidationView).For(v => v.Visible)
				.To(vm => vm.CountryField.ShowMessage);
			
			// Each validation view gets its field's error text, formatted by
			// StringToFormattedStringConverter, and is shown while that field's ShowMessage is
			// true.
			set.Bind(_addressFirstLineValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.AddressLineOneField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_addressFirstLineValidationView).For(v => v.Visible)
				.To(vm => vm.AddressLineOneField.ShowMessage);
			set.Bind(_cityValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.CityField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_cityValidationView).For(v => v.Visible)
				.To(vm => vm.CityField.ShowMessage);
			set.Bind(_geoRegionValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.GeoRegionField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_geoRegionValidationView).For(v => v.Visible)
				.To(vm => vm.GeoRegionField.ShowMessage);
			set.Bind(_countryValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.CountryField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_countryValidationView).For(v => v.Visible)
				.To(vm => vm.CountryField.ShowMessage);
			set.Bind(_postalZipCodeValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.ZipField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_postalZipCodeValidationView).For(v => v.Visible)
				.To(vm => vm.ZipField.ShowMessage);
			
			set.Bind(_homeValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.HomePhoneField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_homeValidationView).For(v => v.Visible)
				.To(vm => vm.HomePhoneField.ShowMessage);
			set.Bind(_workValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.WorkPhoneField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_workValidationView).For(v => v.Visible)
				.To(vm => vm.WorkPhoneField.ShowMessage);
			set.Bind(_cellValidationView.ErrorLabel).For(v => v.Text)
				.To(vm => vm.CellPhoneField.FirstErrorMessage)
				.WithConversion(new StringToFormattedStringConverter());
			set.Bind(_cellValidationView).For(v => v.Visible)
				.To(vm => vm.CellPhoneField.ShowMessage);

			// Two-way: checking the box sets ApplyToAllAccounts, and the view model can set the
			// box.
			set.Bind(_applyToAllAccountsCheckbox).For(v => v.Selected)
				.To(vm => vm.ApplyToAllAccounts)
				.TwoWay();
			
			// The region and country rows open their screens, which hand back the choice.
			set.Bind(_geoRegionButton).For(v => v.TapCommand)
				.To(vm => vm.GoToAccountGeoRegionCommand);
			set.Bind(_countryButton).For(v => v.TapCommand)
				.To(vm => vm.GoToAccountCountryCommand);

			set.Bind(_updateAccountButton).For(v => v.Title)
				.To(vm => vm.UpdateAccountText);
			
			set.Apply();
			
			// The update button runs UpdateContactInfoCommand from an event handler attached after
			// Apply. Because this is an event rather than a command binding, nothing here disables
			// the button when the command cannot execute.
			_updateAccountButton.TouchUpInside += (sender, e) => ((Core.ViewModels.UpdateContactInfoViewModel)ViewModel).UpdateContactInfoCommand.Execute(null);
		}
	}
}
