/*
 * Shows the statements of one of the profile's accounts and opens them as PDFs. Initialize fills
 * the account dropdown from the profile and selects the entry whose account number matches the
 * account kept in the data store. Setting SelectedAccountDropdownItem runs
 * UpdateStatementsCommand, which fetches the statements, stores them on the account and rebuilds
 * the cell list. Tapping a cell looks up its statement on the selected account, writes the
 * downloaded PDF into the cache directory and hands that file to the platform launcher. Paperless
 * settings open on a separate screen for the selected account.
 */
using PrisaLix.Mobile.Core.Resources;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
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
		    UpdateStatementsCommand = new MvxAsyncCommand(UpdateStatementsAsync);
		    TogglePaperlessCommand = new MvxAsyncCommand(() => NavigationService.Navigate<PaperlessViewModel, Account, bool>(SelectedAccount));
		    OpenStatementPdfCommand = new MvxAsyncCommand<StatementCellItem>(OpenStatementPdfAsync);
		}

		/// <summary>
		/// Lists the profile's accounts and selects the one the dashboard shows, which loads its
		/// statements.
		/// </summary>
		public override async Task Initialize()
		{
		    var profile = await _accountMediator.GetProfileAsync();
		    AccountDropdownItems = profile.Accounts.Select(account => new DropdownItem<Account>(account)).ToList();
		    var selected = MvvmCross.Mvx.IoCProvider.Resolve<Services.IDataStore>().GetAccount();
		    // If nothing matches, or the data store returns no account, the selection stays null,
		    // the setter sees no change and no statements are fetched.
		    SelectedAccountDropdownItem = _accountDropdownItems.FirstOrDefault(item => item.Data.AccountNumber == selected?.AccountNumber);
		}

		/// <summary>
		/// The selected account's statements, kept on the account, newest year first as the server
		/// groups them.
		/// </summary>
		private async Task UpdateStatementsAsync()
		{
		    IsBusy = true;
		    var years = await _statementMediator.GetStatements(SelectedAccount.AccountNumberString, SelectedAccount.SystemOfRecord, SelectedAccount.RoleCode);
		    // A null response becomes an empty array, so the list and the empty state still
		    // refresh; each year's statements are flattened in the order the server sent them.
		    SelectedAccount.Statements = years?.SelectMany(year => year.statements).ToArray() ?? new Statement[0];
		    Statements = SelectedAccount.Statements.Select(statement => new StatementCellItem(statement.Identifier, statement.StatementDate)).ToList();
		    // The empty state and the paperless offer follow the account and its statements.
		    await RaiseAllPropertiesChanged();
		    IsBusy = false;
		}

		/// <summary>
		/// Downloads the statement's PDF, saves it on the device and opens it.
		/// </summary>
		private async Task OpenStatementPdfAsync(StatementCellItem item)
		{
		    IsBusy = true;
		    // First throws if no statement on the selected account carries the tapped cell's
		    // identifier.
		    var statement = SelectedAccount.Statements.First(candidate => candidate.Identifier == item.Identifier);
		    // Each statement gets its own cache path built from account number and identifier,
		    // e.g. account 1234 and statement 77 give 1234-77.pdf.
		    var path = Path.Combine(FileSystem.CacheDirectory, $"{SelectedAccount.AccountNumberString}-{statement.Identifier}.pdf");
		    _deviceHelper.SaveFile(path, await _statementMediator.RetrieveStatementPdf(statement.Path));
		    await Launcher.OpenAsync(new OpenFileRequest(Title, new ReadOnlyFile(path)));
		    IsBusy = false;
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
			// Only a setter is exposed; Initialize reads the backing field directly to find the
			// stored account.
			set => SetProperty(ref _accountDropdownItems, value);
		}

		public DropdownItem<Account> SelectedAccountDropdownItem
		{
			get => _selectedAccountDropdownItem;
			set
			{
				// SetProperty returns false when the new item equals the current one, so choosing
				// the same account again neither refreshes SelectedAccount nor fetches statements.
				if (!SetProperty(ref _selectedAccountDropdownItem, value))
				{
					return;
				}

				RaisePropertyChanged(nameof(SelectedAccount));

				// Execute starts the asynchronous fetch without awaiting it, so the setter returns
				// before the statements arrive.
				UpdateStatementsCommand.Execute();
			}
		}

		public Account SelectedAccount => SelectedAccountDropdownItem?.Data;

		/// <summary>
		/// False while no account is selected, and for accounts that are terminated or in
		/// bankruptcy.
		/// </summary>
		public bool IsPaperlessEligible => SelectedAccount != null && SelectedAccount.IsTerminated == false && SelectedAccount.Bankruptcy == false;

		public bool IsPaperlessEnrolled
		{
			// Writes straight onto the selected account's EBillEnroll field and raises no change
			// notification.
			set => SelectedAccount.EBillEnroll = value;
		}

		public IMvxAsyncCommand UpdateStatementsCommand { get; }

		public IMvxAsyncCommand TogglePaperlessCommand { get; }

		public IMvxAsyncCommand<StatementCellItem> OpenStatementPdfCommand { get; }

		public bool IsEmptyStateVisible => Statements.Count == 0;

		protected override string TitleLocalizationResource => nameof(StatementsViewModelResources.Statements);

		public override void SendAnalytics()
		{
		}
	}
}
