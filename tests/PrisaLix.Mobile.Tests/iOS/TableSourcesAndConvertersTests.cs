/*
 * Checks that the iOS table view sources build the expected number of rows and cell types from
 * their item lists, and that the value converters return what their bindings expect. Each test
 * creates a bare UITableView, gives a source its ItemsSource, then asks the source for row counts
 * and cells as UIKit would. The payment methods test first installs a fresh MvvmCross IoC
 * container, because building its cells resolves a service. The converter test calls each
 * converter directly with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Foundation;
using MvvmCross;
using MvvmCross.IoC;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions;
using PrisaLix.Mobile.iOS.Views.Cells;
using PrisaLix.Mobile.iOS.Views.Cells.ProcessList;
using PrisaLix.Mobile.iOS.Views.Cells.ProcessList.BulletCells;
using UIKit;
using Xunit;
using nfloat = System.Runtime.InteropServices.NFloat;

namespace PrisaLix.Mobile.Tests.iOS
{
    /// <summary>
    /// Being in the "ApiBaseAddress" xUnit collection makes these tests run one after another with
    /// the other classes in that collection, not in parallel with them.
    /// </summary>
    [Collection("ApiBaseAddress")]
    public sealed class TableSourcesAndConvertersTests
    {
        /// <summary>
        /// Section defaults to 0 because the process list and statements sources are only read in
        /// their first section.
        /// </summary>
        private static NSIndexPath Row(int row, int section = 0) => NSIndexPath.FromRowSection(row, section);

        /// <summary>
        /// Uses one item of each kind so that a wrong kind-to-cell mapping in any row fails its own
        /// assertion.
        /// </summary>
        [Fact]
        public void ProcessListSourceGivesOneRowPerItemWithTheCellOfItsKind()
        {
            var tableView = new UITableView();
            var source = new ProcessListTableViewSource(tableView)
            {
                ItemsSource = new List<ProcessListCellItem>
                {
                    new ProcessListTitle("How to pay"),
                    new ProcessListHeader("By mail", "header"),
                    new ProcessListBullet("Write the account number", "{0}", 1, 1),
                    new ProcessListCellItem("Thank you"),
                },
            };

            // RowsInSection returns a native integer, so it is cast to int before the comparison.
            Assert.Equal(4, (int)source.RowsInSection(tableView, 0));
            Assert.IsType<ProcessListTitleCell>(source.GetCell(tableView, Row(0)));
            Assert.IsType<ProcessListHeaderCell>(source.GetCell(tableView, Row(1)));
            // A ProcessListBullet item gets the grey inset variant of the bullet cell.
            Assert.IsType<ProcessListGreyInsetBulletCell>(source.GetCell(tableView, Row(2)));
            // A plain ProcessListCellItem, which is none of the subclasses above, falls through to
            // the top message cell.
            Assert.IsType<ProcessListTopMessageCell>(source.GetCell(tableView, Row(3)));
        }

        [Fact]
        public void StatementsSourceGivesAStatementRowPerStatement()
        {
            var tableView = new UITableView();
            var statements = new List<Statement>
            {
                new Statement { StatementDate = new DateTimeOffset(2026, 10, 1, 0, 0, 0, TimeSpan.Zero) },
                new Statement { StatementDate = new DateTimeOffset(2026, 11, 1, 0, 0, 0, TimeSpan.Zero) },
            };
            var source = new StatementsTableViewSource(tableView) { ItemsSource = statements };

            Assert.Equal(2, (int)source.RowsInSection(tableView, 0));
            var cell = Assert.IsType<StatementCell>(source.GetCell(tableView, Row(1)));
            // The cell's DataContext must be the very same Statement object from the list, not an
            // equal copy.
            Assert.Same(statements[1], cell.DataContext);
        }

        [Fact]
        public void PaymentMethodsSourceGivesARowPerWalletOfEachGroupAndARowTogglesItsGroup()
        {
            // The wallet card resolves the haptic engine as Setup registers it.
            Mvx.IoCProvider = new MvxIoCContainer();
            // The singleton is only constructed the first time a cell resolves IHapticEngine.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHapticEngine, HapticEngine>();
            var tableView = new UITableView();
            var debit = new PaymentMethodListGroup { IsDebitGroup = true, Items = new List<Wallet> { new Wallet { AccountName = "Checking" }, new Wallet { AccountName = "Savings" } } };
            var cards = new PaymentMethodListGroup { Items = new List<Wallet> { new Wallet { AccountName = "Card" } } };
            var source = new PaymentMethodsTableViewSource(tableView) { ItemsSource = new[] { debit, cards } };

            // Each group becomes a section, and each wallet in it becomes a row: 2 debit wallets
            // and 1 card.
            Assert.Equal(2, (int)source.NumberOfSections(tableView));
            Assert.Equal(2, (int)source.RowsInSection(tableView, 0));
            Assert.Equal(1, (int)source.RowsInSection(tableView, 1));

            // Selecting the first debit row must mark its own group as selected and leave the card
            // group untouched.
            source.RowSelected(tableView, Row(0, 0));

            Assert.True(debit.GroupSelected);
            Assert.False(cards.GroupSelected);
            // After the selection, the second debit row is still a PaymentMethodCell.
            Assert.IsType<PaymentMethodCell>(source.GetCell(tableView, Row(1, 0)));
        }

        [Fact]
        public void ConvertersGiveWhatTheirBindingsExpect()
        {
            var culture = CultureInfo.InvariantCulture;

            Assert.Equal("$1,234.50", new CurrencyValueConverter().Convert(1234.5m, typeof(string), null, culture));
            Assert.Null(new CurrencyValueConverter().Convert(null, typeof(string), null, culture));
            Assert.Equal(true, new WrapperToStyleHiddenValueConverter().Convert(null, typeof(bool), null, culture));
            // With true as the parameter, a null value gives true.
            Assert.Equal(true, new NullToBoolConverter().Convert(null, typeof(bool), true, culture));
            // A value that is not null comes back unchanged, even though the parameter is true.
            Assert.Equal("Due", new NullToBoolConverter().Convert("Due", typeof(string), true, culture));
            // An empty string is replaced by the fallback text passed as the parameter.
            Assert.Equal("n/a", new VisibilityValueConverter(true).Convert("", typeof(string), "n/a", culture));
            // With no notification, the height constant is 0, so that space collapses.
            Assert.Equal((nfloat)0, new StaticNotificationNullToHeightConstantConverter().Convert(null, typeof(nfloat), null, culture));

            var date = new DateTimeOffset(2026, 3, 9, 12, 0, 0, TimeSpan.Zero);
            // The expected text is built from the local time, so the check passes in any time zone
            // the test machine uses.
            Assert.Equal(date.ToLocalTime().ToString("MM/dd/yyyy", culture), new UtcDateToTextConverter().Convert(date, typeof(string), DateConstants.DateOnlyFormat, culture));
        }
    }
}
