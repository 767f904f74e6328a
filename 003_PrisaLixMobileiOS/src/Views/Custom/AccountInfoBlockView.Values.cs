namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The block's values set one by one, as the process-list cash cell binds them.
    /// </summary>
    public sealed partial class AccountInfoBlockView
    {
        public string AccountNumberText
        {
            get => _accountNumberView.ValueLabel.Text;
            set => _accountNumberView.ValueLabel.Text = value;
        }

        public string AmountOwing
        {
            get => _sendAmountView.ValueLabel.Text;
            set => _sendAmountView.ValueLabel.Text = value;
        }

        public string AccountHolders
        {
            get => _payToView.ValueLabel.Text;
            set => _payToView.ValueLabel.Text = value;
        }

        public string TitleText
        {
            get => _codeCityView.HeaderLabel.Text;
            set => _codeCityView.HeaderLabel.Text = value;
        }

        public string AmountText
        {
            get => _codeCityView.ValueLabel.Text;
            set => _codeCityView.ValueLabel.Text = value;
        }
    }
}
