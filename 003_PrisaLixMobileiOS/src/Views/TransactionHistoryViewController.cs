/*
 * Shows a loan's transaction history beneath an account picker. Tapping the account info opens a
 * dropdown of accounts; below sit the loan's figures, a list header, the transaction list and a
 * print button. The picker stack holds the account view, the dropdown and a bottom container. When
 * the dropdown opens, the container is removed from the stack. When it closes, the container is
 * added back, and the dropdown's height is set at the end of a 0.2-second animation. Picking an
 * account sets the view model's selected dropdown item, and tapping a transaction runs the detail
 * command.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Cells;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class TransactionHistoryViewController : PushedNavigationViewController<TransactionHistoryViewModel>
	{
	    private AccountInfoView _accountInfoView;
	    private DropdownView _dropdownView;
	    private UIStackView _accountPickerStackView;
		private UIView _bottomContainer;
		private UIView _printButtonContainer;
	    private UITableView _tableView;
		private MvxTableViewSource _source;

        private StackView _accountTransactionInformation;
        private FieldLabelWithValueView _accountNumber;
        private FieldLabelWithValueView _beginningPrincipalBalance;
        private FieldLabelWithValueView _termInMonths;
        private FieldLabelWithValueView _noteDate;

	    private UIScrollView _emptyStateScrollView;
        private UIView _emptyStateContentContainer;
        private UIStackView _emptyStateStackView;
        private UIView _emptyStateDivider;
        private UILabel _haveAQuestionLabel;
        private PaddedButton _chatNowButton;

        private PaddedButton _printButton;

	    private PaddedLabel _tableHeader;

        /// <summary>
        /// Created in CreateView, and attached to the account view only while the screen is
        /// visible.
        /// </summary>
        private UITapGestureRecognizer _accountInfoTapGestureRecognizer;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

		public override sealed void ViewDidLoad()
		{
			base.ViewDidLoad();
		}

	    public override sealed void ViewWillAppear(bool animated)
	    {
	        base.ViewWillAppear(animated);

	        // The recognizer is added on each appearance and removed on each disappearance, so
	        // reappearing does not stack recognizers.
	        _accountInfoView.AddGestureRecognizer(_accountInfoTapGestureRecognizer);
	    }

	    public override sealed void ViewWillDisappear(bool animated)
	    {
	        base.ViewWillDisappear(animated);

	        _accountInfoView.RemoveGestureRecognizer(_accountInfoTapGestureRecognizer);
	    }

	    protected override sealed void CreateView()
	    {
	        base.CreateView();
	        _accountInfoView = new AccountInfoView();
	        _accountInfoTapGestureRecognizer = new UITapGestureRecognizer(OnAccountInfoTap);
            
			_dropdownView = new DropdownView();
			// Subscribed once, where the dropdown is made; every open or close of the dropdown
			// animates the layout.
			_dropdownView.VisibilityChanged += DropdownVisibilityChanged;

	        CreateTransactionInformationView();

			_tableView = new UITableView
			{
				RowHeight = UITableView.AutomaticDimension,
				SeparatorInset = new UIEdgeInsets(8, 16, 8, 16),
				LayoutMargins = new UIEdgeInsets(16, 16, 16, 16),
			};
			// Each row is a TransactionHistoryEntryCell with automatic height.
			_source = new MvxSimpleTableViewSource(_tableView, typeof(TransactionHistoryEntryCell));
			_tableView.Source = _source;

            // Header markup: text between {{ and }} is styled, and the key made of # plus the
            // print command's name is underlined.
            var paymentHistoryHeaderStyles = new LinkStyleBuilder();
            paymentHistoryHeaderStyles.StartTag = "{{";
            paymentHistoryHeaderStyles.EndTag = "}}";
            paymentHistoryHeaderStyles.StyleConverter = new DynamicStyleConverter();
            paymentHistoryHeaderStyles.AddStyle("#" + nameof(ViewModel.PrintPdfCommand), LinkFormat.Underline);

		    // The header is annotated once from PaymentHistoryHeaderText when the view is created.
		    // It is not bound, so later changes to that text do not reach it, and the view model
		    // must already be set here.
		    _tableHeader = new PaddedLabel
		    {
                Style = Style.Header3Gray,
                Annotated = ViewModel.PaymentHistoryHeaderText.Annotate(paymentHistoryHeaderStyles.ToStyle())
		    };

		    _emptyStateScrollView = new UIScrollView();
		    _emptyStateContentContainer = new UIView();
            _emptyStateStackView = new UIStackView();
            _emptyStateDivider = new UIView();
            _haveAQuestionLabel = new UILabel();
            _chatNowButton = new PaddedButton();

		    _printButton = new PaddedButton();

            _printButtonContainer = new UIView();

            _bottomContainer = new UIView();
            _printButtonContainer.AddSubview(_printButton);
            // Below the picker: the loan's figures, the list's header, the list and the print button.
            _bottomContainer.AddSubviews(_accountTransactionInformation, _tableHeader, _tableView, _printButtonContainer);

			// 16 points of spacing between the account view, the dropdown and the bottom
			// container.
			_accountPickerStackView = new UIStackView(new UIView[]
				{                  
					_accountInfoView,
					_dropdownView,
					_bottomContainer,
                })
			{
				Spacing = 16
			};

			Add(_accountPickerStackView);
        }

        private void CreateTransactionInformationView()
        {
            var informationStack = new StackView()
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(16, 16, 0, 16),
            };

            _accountNumber = new FieldLabelWithValueView
            {
                Id = "AccountNumberView",
                Title = CommonResources.AccountNumberLabel,

            };
            _beginningPrincipalBalance = new FieldLabelWithValueView
            {
                Id = "PrincipalBalanceView",
                Title = CommonResources.BeginningPrincipalBalanceLabel,          
            };
            _termInMonths = new FieldLabelWithValueView
            {
                Id = "TermView",
                Title = CommonResources.TermInMonthsLabel,                
            };
            _noteDate = new FieldLabelWithValueView
            {
                Id = "NoteDateView",
                Title = CommonResources.NoteDateLabel,
                Separator = UITableViewCellSeparatorStyle.None
            };

            informationStack.Views = new UIView[]
            {
                _accountNumber,
                _beginningPrincipalBalance,
                _termInMonths,
                _noteDate
            };

            _accountTransactionInformation = informationStack;
        }

	    protected override sealed void CreateConstraints()
	    {
	        // The picker stack is attached to the top and spans the width.
	        _accountPickerStackView.NotAttachedToEdges();
	        _accountPickerStackView.AtTopOfSuperview();
	        _accountPickerStackView.AtLeftOfSuperview();
	        _accountPickerStackView.AtRightOfSuperview();

	        _dropdownView.NotAttachedToEdges();
	        // The dropdown starts at zero height. DropdownVisibilityChanged sets its real height
	        // when it opens.
	        _dropdownView.SetHeight(0);

	        _bottomContainer.NotAttachedToEdges();
            _bottomContainer.AtLeftOfSuperview();
			_bottomContainer.AtRightOfSuperview();
            _bottomContainer.WithSameBottom(View).Active = false;
            _bottomContainer.WithSameHeight(View).Active = false;
        }

	    protected override sealed void CreateBindings()
	    {
			var bindings = this.CreateBindingSet<TransactionHistoryViewController, TransactionHistoryViewModel>();
            // Rows come from the cell collection, and selecting one runs
            // ShowTransactionDetailCommand.
            bindings.Bind(_source).For(v => v.ItemsSource).To(vm => vm.TransactionHistoryCellCollection);
            bindings.Bind(_source).For(v => v.SelectionChangedCommand).To(vm => vm.ShowTransactionDetailCommand);

            //Account selection/button/DropDownView
            bindings.Bind(_accountInfoView).For(v => v.BankName).To(vm => vm.SelectedAccount.Dealer.DealerName);
            bindings.Bind(_accountInfoView).For(v => v.SelectedVehicle).To(vm => vm.SelectedAccount.Vehicle);
			// The whole selected account is also given to the account view as its ViewModel.
			bindings.Bind(_accountInfoView).For("ViewModel").To(vm => vm.SelectedAccount);
			// The list's rows show the loans; a picked loan becomes the selected dropdown item.
			bindings.Bind(_dropdownView).For(v => v.ItemsSource).To(vm => vm.AccountDropdownItems)
				.WithConversion(new DelegateValueConverter<List<DropdownItem<Account>>, List<Account>>(items => items?.Select(item => item.Data).ToList()));
			bindings.Bind(_dropdownView).For(v => v.IsVisible).To(vm => vm.IsVisible);
			// The reported account is matched to a dropdown item by account number, and that item
			// becomes SelectedAccountDropdownItem. If none matches, FirstOrDefault sets it to
			// null.
			_dropdownView.InvokeOnCommand = new MvxCommand<Account>(account => ViewModel.SelectedAccountDropdownItem = ViewModel.AccountDropdownItems.FirstOrDefault(item => item.Data.AccountNumber == account.AccountNumber));

            //Transaction Account Information
            bindings.Bind(_accountNumber).For(v => v.Value).To(vm => vm.FormattedAccountNumber);
            // The loan figures come straight from view-model properties.
            bindings.Bind(_beginningPrincipalBalance).For(v => v.Value).To(vm => vm.BeginningPrincipalBalance);
            bindings.Bind(_termInMonths).For(v => v.Value).To(vm => vm.TermInMonths);
            bindings.Bind(_noteDate).For(v => v.Value).To(vm => vm.NoteDate);

            //Print Button
	        bindings.Bind(_printButton).For("Title").To(vm => vm.PrintPdfOfPayoffQuoteHistoryText);
	        // The print button runs PrintPdfCommand.
	        bindings.Bind(_printButton).To(vm => vm.PrintPdfCommand);
            
			bindings.Apply();
	    }

	    private void OnAccountInfoTap()
        {
            // Each tap flips the dropdown between open and closed.
            _dropdownView.IsVisible = !_dropdownView.IsVisible;
        }

        public override sealed void OnViewTap(UITapGestureRecognizer recognizer)
	    {
            // A tap anywhere on the view closes the dropdown.
            _dropdownView.IsVisible = false;
	    }

		/// <summary>
		/// Runs on each open or close. On open, the bottom container leaves the stack inside the
		/// 0.2-second animation, and the dropdown then grows to its preferred height. On close, the
		/// container is added back at the end of the stack, and the dropdown height then returns to
		/// 0.
		/// </summary>
		private void DropdownVisibilityChanged(object sender, bool isOpen)
		{
			UIView.AnimateNotify(0.2, delegate
			{
				if (isOpen)
				{
					_bottomContainer.RemoveFromSuperview();
				}
				else
				{
					_accountPickerStackView.AddArrangedSubview(_bottomContainer);
				}
			}, delegate
			{
				// This runs in the completion handler, after the animation block.
				_dropdownView.SetHeight(isOpen ? _dropdownView.PreferredHeight : 0);
			});
		}
	}
}
