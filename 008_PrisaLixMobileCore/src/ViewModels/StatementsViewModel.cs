using PrisaLix.Mobile.Core.Resources;
using System.Collections.Generic;
using PrisaLix.Mobile.Api;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
	public sealed class StatementsViewModel : BaseViewModel
	{
		private readonly IAccountMediator _accountMediator;
		private readonly IDeviceHelper _deviceHelper;
		private readonly IStatementMediator _statementMediator;

		public StatementsViewModel(IAccountMediator accountMediator, IDeviceHelper deviceHelper, IStatementMediator statementMediator)
		{
		    _accountMediator = accountMediator;
		    _deviceHelper = deviceHelper;
		    _statementMediator = statementMediator;
		}

		private List<DropdownItem<Account>> _accountDropdownItems;
		private bool _hasLegalHold;
		private DropdownItem<Account> _selectedAccountDropdownItem;
		private List<StatementCellItem> _statements;

		public List<StatementCellItem> Statements
		{
			get => _statements;
			set => SetProperty(ref _statements, value);
		}

		public List<DropdownItem<Account>> AccountDropdownItems
		{
			set => SetProperty(ref _accountDropdownItems, value);
		}

		public DropdownItem<Account> SelectedAccountDropdownItem
		{
			get => _selectedAccountDropdownItem;
			set
			{
				// Selecting the item already shown changes nothing, so the statements are not
				// fetched again.
				if (!SetProperty(ref _selectedAccountDropdownItem, value))
				{
					return;
				}

				RaisePropertyChanged(nameof(SelectedAccount));

				// Statements are reloaded for every newly selected account, after SelectedAccount
				// has been announced to the view.
				UpdateStatementsCommand.Execute();
			}
		}

		public Account SelectedAccount => SelectedAccountDropdownItem?.Data;

		/// <summary>
		/// Retired or bankrupt accounts, or no selection at all, hide the paperless option.
		/// </summary>
		public bool IsPaperlessEligible => SelectedAccount != null && SelectedAccount.IsTerminated == false && SelectedAccount.Bankruptcy == false;

		public bool IsPaperlessEnrolled
		{
			// Writes straight onto the selected Account model, so this throws when no account is
			// selected.
			set => SelectedAccount.EBillEnroll = value;
		}

		public IMvxAsyncCommand UpdateStatementsCommand { get; }

		public IMvxAsyncCommand TogglePaperlessCommand { get; }

		public IMvxAsyncCommand<StatementCellItem> OpenStatementPdfCommand { get; }

		/// <summary>
		/// Throws if read before Statements has been assigned.
		/// </summary>
		public bool IsEmptyStateVisible => Statements.Count == 0;

		protected override string TitleLocalizationResource => StatementsViewModelResources.Statements;

		public override void SendAnalytics()
		{
		}
	}
}
