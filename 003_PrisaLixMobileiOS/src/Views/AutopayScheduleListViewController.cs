/*
 * Shows a loan's recurring payment schedule. The screen has an account header that also opens a
 * loan picker, a progress bar with a message, a schedule header with date and amount columns, and
 * a table whose rows come from RecurringPaymentsScheduleCellItems.
 * ViewMenuOptions.IsDropdownExpanded is the one state shared by every path: tapping the header
 * flips it and turns the arrow, the dropdown's VisibilityChanged writes it, a tap elsewhere clears
 * it, and the dropdown's IsVisible is bound back to it. Picking a loan selects the matching
 * dropdown item on the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using Fonts = PrisaLix.Mobile.iOS.Themes.Fonts;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AutopayScheduleListViewController : PushedNavigationViewController<AutopayScheduleListViewModel>
    {
		private UIStackView _mainContentStackView;
		private AccountInfoView _accountInfoView;
		private DropdownView _dropdownView;
		private PaddedLabel _progressLabel;
		private StackView _progressBarContainer;

		private UIView _paymentScheduleHeader;
		private UIView _paymentScheduleColumns;
		private UILabel _paymentScheduleHeaderLabel;
		private UILabel _paymentDateColumnLabel;
		private UILabel _paymentAmountColumnLabel;
		
		private MvxTableViewSource _source;
		private UITableView _tableView;

		private UITapGestureRecognizer _accountInfoTapGestureRecognizer;
		private UITapGestureRecognizer _screenTapGestureRecognizer;

		/// <summary>
		/// The command the account widget's payment history link runs (bound).
		/// </summary>
		public System.Windows.Input.ICommand WidgetTappedCommand { get; set; }
		
		protected override bool ScreenDisplaysLiveChatIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}

		/// <summary>
		/// Shows the custom navigation bar while this screen is on top. ViewWillDisappear hides it
		/// again, so keep the pair together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			NavigationController.ToggleCustomNavBarVisibility(true, animated);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ViewWillDisappear(bool animated)
		{
			base.ViewWillDisappear(animated);
			NavigationController.ToggleCustomNavBarVisibility(false, animated);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateView()
		{
			base.CreateView();
			_accountInfoView = new AccountInfoView();
			_accountInfoView.BackgroundColor = Colors.kUIColorGrayscale98Percent;

			// Subscribed before the dropdown is set up, so the flag is updated whichever way the
			// dropdown opens or closes.
			_dropdownView = new DropdownView();
			_dropdownView.VisibilityChanged += DropdownVisibilityChanged;

			_mainContentStackView = new UIStackView
			{
				Axis = UILayoutConstraintAxis.Vertical,
				Alignment = UIStackViewAlignment.Fill,
				Spacing = 0,
				TranslatesAutoresizingMaskIntoConstraints = false
			};
			
			_mainContentStackView.AddArrangedSubview(_accountInfoView);
			
			CreateProgressBar();
			CreateTableHeaderView();

			// MvxSimpleTableViewSource creates a RecurringPaymentScheduleCell for every row. The
			// items arrive later through the _source binding.
			_tableView = new UITableView();
			_source = new MvxSimpleTableViewSource(_tableView, typeof(Cells.RecurringPaymentScheduleCell));
			_tableView.Source = _source;
			// CreateAccountHeader runs once the progress label and the table exist: it sets the
			// accessibility order and the tap recognizer on _accountInfoView.
			CreateAccountHeader();
			_mainContentStackView.AddArrangedSubview(_tableView);

			Add(_mainContentStackView);
			// The loans' list opens under the account header.
			_dropdownView.SetupDropdown(View, _accountInfoView);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateConstraints()
		{
			SetBaseConstraints();

			// The main stack runs from UnitPadding below the custom header down to the top of the
			// live chat icon. The account header is fixed at three times QuadrupleUnitPadding and
			// the table at twice CountableCellRowSize. The schedule header and column views sit in
			// the root view rather than the stack, so their labels are placed by the leading,
			// trailing and center rules here.
			View.AddConstraints
			(
				_mainContentStackView.Left().EqualTo().LeftOf(View),
				_mainContentStackView.Right().EqualTo().RightOf(View),
				_mainContentStackView.Top().EqualTo(Sizes.UnitPadding).BottomOf(CustomNavigationHeader.HeaderView),
				_mainContentStackView.Bottom().EqualTo().TopOf(LiveChatIconView),
			
				_accountInfoView.Height().EqualTo(Sizes.QuadrupleUnitPadding * 3),
			
				_tableView.Height().EqualTo(Sizes.CountableCellRowSize * 2),
			
				_paymentScheduleHeader.WithSameWidth(View),
				_paymentScheduleHeaderLabel.Width().GreaterThanOrEqualTo(0),
				_paymentScheduleHeaderLabel.AtLeadingOf(_paymentScheduleHeader),
				_paymentScheduleHeaderLabel.WithSameCenterY(_paymentScheduleHeader),
			
				_paymentDateColumnLabel.Width().GreaterThanOrEqualTo(0),
				_paymentDateColumnLabel.AtLeadingOf(_paymentScheduleColumns),
				_paymentDateColumnLabel.WithSameCenterY(_paymentScheduleColumns),
			
				_paymentAmountColumnLabel.Width().GreaterThanOrEqualTo(0),
				_paymentAmountColumnLabel.AtTrailingOf(_paymentScheduleColumns),
				_paymentAmountColumnLabel.WithSameCenterY(_paymentScheduleColumns),

				_progressBarContainer.Height().EqualTo(Sizes.Padding)
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			AccessibilityIdentifier = UiTest.AutopayScheduleListViewList;

			var set = this.CreateBindingSet<AutopayScheduleListViewController, AutopayScheduleListViewModel>();

			// PaymentMessagingLabel feeds both the visible progress message and the screen's
			// accessibility label.
			set.Bind(_progressLabel).For(v => v.Text)
				.To(vm => vm.PaymentMessagingLabel);
			set.Bind(this).For(v => v.AccessibilityLabel)
				.To(vm => vm.PaymentMessagingLabel);
			set.Bind(CustomNavigationHeader).For(v => v.VehicleImageURL)
				.To(vm => vm.SelectedAccount.Vehicle.ImageInformation.SmallSizeUrl);
			
			// The header rows show the selected account. Amounts go through DecimalAmountDisplay
			// and the next due date through StandardDateTimeOffset.
			set.Bind(_accountInfoView.InterestRate.Value).For(v => v.Text)
				.To(vm => vm.SelectedAccount.Apr);
			set.Bind(_accountInfoView.MonthlyPayment.Value).For(v => v.Text)
				.To(vm => vm.SelectedAccount.NextPaymentAmount).WithConversion("DecimalAmountDisplay");
			set.Bind(_accountInfoView.CurrentBalance.Value).For(v => v.Text)
				.To(vm => vm.SelectedAccount.CurrentBalance).WithConversion("DecimalAmountDisplay");
			set.Bind(_accountInfoView.FormattedNextPaymentDueDate.Value).For(v => v.Text)
				.To(vm => vm.SelectedAccount.NextPaymentDate).WithConversion("StandardDateTimeOffset");
			set.Bind(this).For(v => v.WidgetTappedCommand)
				.To(vm => vm.PaymentHistoryCommand);

			set.Bind(_paymentDateColumnLabel).For(v => v.Text)
				.To(vm => vm.PaymentDateLabel);
			set.Bind(_paymentAmountColumnLabel).For(v => v.Text)
				.To(vm => vm.PaymentAmountLabel);
			set.Bind(_paymentScheduleHeaderLabel).For(v => v.Text)
				.To(vm => vm.Title);
			
			set.Bind(_source).To(vm => vm.RecurringPaymentsScheduleCellItems);
			// The custom "VisibilityAndAnimatedVisibility" target receives the converted
			// ShouldDisplayStatementsTable value. The target name is a string, so it is resolved
			// at runtime, not checked by the compiler.
			set.Bind(_tableView).For("VisibilityAndAnimatedVisibility").To(vm => vm.ShouldDisplayStatementsTable)
				.WithConversion(new BooleanToVisibilityValueConverter());
			
			// The list's rows show the loans; a picked loan becomes the selected dropdown item.
			set.Bind(_dropdownView).For(v => v.ItemsSource)
				.To(vm => vm.AccountDropdownItems)
				.WithConversion(new DelegateValueConverter<List<DropdownItem<Account>>, List<Account>>(items => items?.Select(item => item.Data).ToList()));
			set.Bind(_dropdownView).For(v => v.IsVisible)
				.To(vm => vm.ViewMenuOptions.IsDropdownExpanded);
			// The dropdown hands back an Account, which is matched to its dropdown item by
			// AccountNumber. If no item has that number, FirstOrDefault yields null and the
			// selected item becomes null. Example: picking an account numbered 42 selects the item
			// whose Data.AccountNumber is 42.
			_dropdownView.InvokeOnCommand = new MvxCommand<Account>(account => ViewModel.SelectedAccountDropdownItem = ViewModel.AccountDropdownItems.FirstOrDefault(item => item.Data.AccountNumber == account.AccountNumber));
			set.Bind(_screenTapGestureRecognizer).For(v => v.Enabled)
				.To(vm => vm.ViewMenuOptions.IsDropdownExpanded);
			
			set.Apply();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateAccountHeader()
		{
			// VoiceOver visits the header, then the progress message, then the table. Because the
			// header itself is not an accessibility element, its inner views are read instead.
			AccessibilityElements = new NSObject[] { _accountInfoView, _progressLabel, _tableView };
			_accountInfoView.IsAccessibilityElement = false;
			
			//Setup Account Header
			_accountInfoTapGestureRecognizer = new UITapGestureRecognizer(OnAccountInfoTap);
			// Returning true for every touch lets the recognizer handle each tap on the header.
			_accountInfoTapGestureRecognizer.ShouldReceiveTouch += (recognizer, touch) => true;
			_accountInfoView.AddGestureRecognizer(_accountInfoTapGestureRecognizer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateProgressBar()
		{
			// ProgressBarBackgroundColor is a static on Colors and is set before the bar is built.
			// The value persists for any other code that reads it later.
			Colors.ProgressBarBackgroundColor = Colors.kUIColorBrandGreen;

			_progressBarContainer = new CompletionProgressBarView();

			_progressLabel = new PaddedLabel(horizontalPadding: Sizes.Padding);
			_progressLabel.TextAlignment = UITextAlignment.Center;
			_progressLabel.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize14);
			_progressLabel.TextColor = Colors.kUIColorSubHeaderTextColor;
			// The message label's height is fixed at Padding by an anchor constraint activated
			// here, outside CreateConstraints.
			_progressLabel.HeightAnchor.ConstraintEqualTo(Sizes.Padding).Active = true;
			
			Add(_progressLabel);
            Add(_progressBarContainer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateTableHeaderView()
		{
			_paymentDateColumnLabel = new UILabel();
			_paymentDateColumnLabel.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize12);
			_paymentDateColumnLabel.TextColor = Colors.kUIColorCustomDarkTextColor;

			_paymentAmountColumnLabel = new UILabel();
			_paymentAmountColumnLabel.Font = UIFont.FromName(Fonts.MetropolisRegular, Sizes.FontSize12);
			_paymentAmountColumnLabel.TextColor = Colors.kUIColorCustomDarkTextColor;

			_paymentScheduleHeaderLabel = new UILabel();
			_paymentScheduleHeaderLabel.Font = UIFont.FromName(Fonts.MetropolisMedium, Sizes.FontSize12);
			_paymentScheduleHeaderLabel.TextColor = Colors.kUIColorCustomDarkTextColor;

			/* Setup up _paymentScheduleHeader view */
			_paymentScheduleHeader = new UIView();
			_paymentScheduleHeader.BackgroundColor = Colors.kUIColorGrayscale98Percent;
			// The header and column containers are added to the root view and hold their labels as
			// plain subviews, laid out by CreateConstraints.
			Add(_paymentScheduleHeader);
			_paymentScheduleHeader.AddSubview(_paymentScheduleHeaderLabel);

			/* Setup up _paymentScheduleColumns view */
			_paymentScheduleColumns = new UIView();
			_paymentScheduleColumns.BackgroundColor = Colors.kUIColorGrayscale98Percent;
			Add(_paymentScheduleColumns);
			_paymentScheduleColumns.AddSubview(_paymentDateColumnLabel);
			_paymentScheduleColumns.AddSubview(_paymentAmountColumnLabel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAccountInfoTap()
        {
	        // The shared flag flips first, then the arrow animates for half a second to the new
	        // state: pi radians while open, zero while closed. BeginFromCurrentState lets a second
	        // tap during the animation turn the arrow from wherever it currently is.
	        ViewModel.ViewMenuOptions.IsDropdownExpanded = !ViewModel.ViewMenuOptions.IsDropdownExpanded;
	        UIView.Animate(
		        0.5,
		        0,
		        UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveLinear,
		        () =>
		        {
			        _accountInfoView.Arrow.Transform = ViewModel.ViewMenuOptions.IsDropdownExpanded
				        ? CGAffineTransform.MakeRotation((float) System.Math.PI)
				        : CGAffineTransform.MakeRotation(0);
		        }, null);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnViewTap(UITapGestureRecognizer recognizer)
        {
	        // A tap elsewhere closes the list and snaps the arrow back to zero without animation.
	        ViewModel.ViewMenuOptions.IsDropdownExpanded = false;
	        _accountInfoView.Arrow.Transform = CGAffineTransform.MakeRotation(0);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DropdownVisibilityChanged(object sender, bool isOpen)
		{
			// Keeps the view model in step when the dropdown opens or closes on its own.
			ViewModel.ViewMenuOptions.IsDropdownExpanded = isOpen;
		}
    }
}
