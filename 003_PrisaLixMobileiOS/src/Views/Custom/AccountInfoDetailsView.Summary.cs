using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The account summary form of the view: a title row, then the account's rows (the keys) and
    /// two free detail rows that a screen fills.
    /// </summary>
    public sealed partial class AccountInfoDetailsView
    {
        private readonly FieldLabelWithValueView _accountNumberRow = new FieldLabelWithValueView { FieldLabel = { Text = "Account Number" } };
        private readonly FieldLabelWithValueView _nameOnAccountRow = new FieldLabelWithValueView { FieldLabel = { Text = "Name on Account" } };

        public readonly PaddedLabel TitleLabel = new PaddedLabel();

        private readonly PaddedLabel _firstDetail = new PaddedLabel();
        private readonly PaddedLabel _secondDetail = new PaddedLabel();

        /// <summary>
        /// The two free detail rows; each is added when first asked for, as a binding does.
        /// </summary>
        public PaddedLabel FirstDetail => ShowRow(_firstDetail);

        public PaddedLabel SecondDetail => ShowRow(_secondDetail);

        /// <summary>
        /// The title goes first; the keys name the rows to show, in order (account number, state,
        /// co-borrowers); the two details come last.
        /// </summary>
        public AccountInfoDetailsView(string title, string titleAccessibilityId, string[] keys)
            : this()
        {
            TitleLabel.Text = title;
            TitleLabel.AccessibilityIdentifier = titleAccessibilityId;
            PaymentInfoContainerStack.InsertArrangedSubview(TitleLabel, 0);

            if (Array.IndexOf(keys ?? new string[0], AccountNumberKey) >= 0)
                ShowRow(_accountNumberRow);

            ShowRow(_firstDetail);
            ShowRow(_secondDetail);
        }

        private const string AccountNumberKey = "AccountNumber";

        /// <summary>
        /// Setting the account number or the name shows its row.
        /// </summary>
        public string AccountNumber
        {
            get => _accountNumberRow.ValueLabel.Text;
            set
            {
                _accountNumberRow.ValueLabel.Text = value;
                ShowRow(_accountNumberRow);
            }
        }

        public string NameOnAccount
        {
            get => _nameOnAccountRow.ValueLabel.Text;
            set
            {
                _nameOnAccountRow.ValueLabel.Text = value;
                ShowRow(_nameOnAccountRow);
            }
        }

        private T ShowRow<T>(T row) where T : UIView
        {
            if (row.Superview == null)
                PaymentInfoContainerStack.AddArrangedSubview(row);
            return row;
        }
    }
}
