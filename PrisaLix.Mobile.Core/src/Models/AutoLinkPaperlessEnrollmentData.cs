using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models.Base;
using System.Linq;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// AutoLink Enrollment Object for MvvmCross Bindings
    /// </summary>
    public sealed class AutoLinkPaperlessEnrollmentData : BaseObservableToggleCollection<GoPaperlessAccountCellItem>
    {
        #region Members

        /// <summary>
        /// Resolved lazily from the service locator the first time it is used.
        /// </summary>
        private IAnalyticsService _analyticsService;

        #endregion

        #region Getters

        private IAnalyticsService AnalyticsService => _analyticsService ?? (_analyticsService = GalrotecServiceLocator.Locator.Resolve<IAnalyticsService>());

        #endregion

        #region Constructor

        /// <summary>
        /// The accounts that were linked and may go paperless, with the texts shown above them.
        /// </summary>
        public AutoLinkPaperlessEnrollmentData(IEnumerable<GoPaperlessAccountCellItem> linkedAccounts) : base(linkedAccounts)
        {
            LinkedAccounts = new MvxObservableCollection<GoPaperlessAccountCellItem>(linkedAccounts);
            PaperlessTitle = TextConstants.PageTitles_GoPaperlessEnroll;
            PaperlessBlurb = LinkedAccounts.Any(account => account.CanToggle)
                ? TextConstants.Text_AutoLinkPaperlessBlurb
                : TextConstants.Text_AutoLinkPaperlessUnavailableBlurb;
            PaperlessSelectionHeading = TextConstants.Text_AutoLinkPaperlessSelectionHeading;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The PaperlessTitle from Brand Content
        /// </summary>
        /// <value>
        /// The paperless title.
        /// </value>
        public string PaperlessTitle { get; }

        /// <summary>
        /// The PaperlessBlurb from Brand Content
        /// </summary>
        /// <value>
        /// The paperless blurb.
        /// </value>
        public string PaperlessBlurb { get; }

        /// <summary>
        /// The paperless selection heading.
        /// </summary>
        /// <value>
        /// The paperless selection heading.
        /// </value>
        public string PaperlessSelectionHeading { get; }

        /// <summary>
        /// The LinkedAccounts for Autolink Enrollment
        /// </summary>
        /// <value>
        /// The linked accounts.
        /// </value>
        public MvxObservableCollection<GoPaperlessAccountCellItem> LinkedAccounts { get; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// How many accounts are to be enrolled next, of the profile's Total.
        /// </summary>
        public int Next { get; set; }

        public int Total { get; set; }

        #endregion

        #region Functions

        /// <summary>
        /// Sets toggle value on all items in collection.
        /// </summary>
        /// <param name="toggleState">The desired toggle state.</param>
        protected override void ToggleAllItems(bool toggleState)
        {
            // LinkedAccounts must be set before toggling, or this loop throws.
            foreach(var linkedAccount in LinkedAccounts)
            {
                // Each linked account gets the same toggle state, so all of them end up toggled on
                // or all off.
                linkedAccount.ToggleState = toggleState;
            }
        }

        #endregion
    }
}
