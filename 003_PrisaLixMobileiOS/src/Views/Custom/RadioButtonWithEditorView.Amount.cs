using System.Globalization;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.iOS.Adapters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class RadioButtonWithEditorView
    {
        private IPaymentAmount _viewModel;

        /// <summary>
        /// The row: a label over the amount entry, with a tap area over it.
        /// </summary>
        public RadioButtonWithEditorView()
            : base()
        {
            _hapticEngine = IocConfig.Container.Resolve<IHapticEngine>();
            MainTextView = new TwoRowLabelAndEntry(string.Empty, string.Empty);
            _overlayView = new UIView();
            OuterContainer.AddSubviews(MainTextView, _overlayView);
        }

        /// <summary>
        /// The amount the row offers: its title heads the row and its amount fills the entry.
        /// </summary>
        public IPaymentAmount ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                HeaderLabel.Text = value?.Title;
                Editor.Text = value?.Amount?.ToString("N2", CultureInfo.CurrentCulture);
            }
        }
    }
}
