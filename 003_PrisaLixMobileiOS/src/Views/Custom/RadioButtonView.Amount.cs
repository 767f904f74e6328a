using System.Globalization;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class RadioButtonView
    {
        private IPaymentAmount _viewModel;

        /// <summary>
        /// The amount the row offers: its title heads the row and the amount is shown below it.
        /// </summary>
        public IPaymentAmount ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                TopHeader.Text = value?.Title;
                BottomValue.Text = value?.Amount?.ToString("C", CultureInfo.CurrentCulture);
            }
        }
    }
}
