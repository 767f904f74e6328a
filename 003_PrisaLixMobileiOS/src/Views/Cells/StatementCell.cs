using System;
using Foundation;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions;
using PrisaLix.Mobile.iOS.Utilities.FontAwesome;
using PrisaLix.Mobile.iOS.Views.Cells.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    /// <summary>
    /// Row showing one statement's invoice date in the compact date format.
    /// </summary>
    [Register(nameof(StatementCell))]
    public sealed class StatementCell : MvxTableViewCell
    {
        private const int StatusIconSize = 16;

        public UILabel StatementDateLabel
        {
            get; private set;
        }

        public UIImageView StatementImageView
        {
            get; private set;
        }

        protected StatementCell(IntPtr handle) : base(handle)
        {
            init();
        }

        public StatementCell()
        {
            init();
        }

        private void init()
        {
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<StatementCell, InvoiceResponse>();

            bindingSet.Bind(StatementDateLabel)
                .For(v => v.Text)
                .To(vm => vm.AccountInvoiceDate)
                .WithConversion(new UtcDateToTextConverter(), DateConstants.CompactDateFormat);

            bindingSet.Apply();
        }
    }
}
