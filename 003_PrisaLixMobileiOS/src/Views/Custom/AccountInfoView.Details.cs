using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class AccountInfoView
    {
        /// <summary>
        /// One figure of the account under the number: its caption over its value.
        /// </summary>
        public sealed class Detail : UIStackView
        {
            public readonly UILabel Caption = new UILabel();
            public readonly UILabel Value = new UILabel();

            public Detail(string caption)
            {
                Axis = UILayoutConstraintAxis.Vertical;
                Caption.Text = caption;
                AddArrangedSubview(Caption);
                AddArrangedSubview(Value);
            }
        }

        private UIStackView _detailsStack;
        private Detail _interestRate;
        private Detail _monthlyPayment;
        private Detail _currentBalance;
        private Detail _formattedNextPaymentDueDate;
        private NSLayoutConstraint _minHeightConstraint;

        public Detail InterestRate => _interestRate ??= AddDetail(TextConstants.Text_InterestRate);

        public Detail MonthlyPayment => _monthlyPayment ??= AddDetail(TextConstants.Text_MonthlyPaymentHeading);

        public Detail CurrentBalance => _currentBalance ??= AddDetail(TextConstants.Text_TotalBalanceHeading);

        public Detail FormattedNextPaymentDueDate => _formattedNextPaymentDueDate ??= AddDetail(TextConstants.Text_PaymentDueDateHeader);

        private Detail _bankName;
        private Vehicle _selectedVehicle;

        /// <summary>
        /// The lender's name, shown with the figures.
        /// </summary>
        public string BankName
        {
            get => _bankName?.Value.Text;
            set => (_bankName ??= AddDetail(null)).Value.Text = value;
        }

        /// <summary>
        /// The account's vehicle; its brand logo is the badge.
        /// </summary>
        public Vehicle SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                _selectedVehicle = value;
                VehicleBadgeImage.Image = string.IsNullOrEmpty(value?.BrandLogo) ? null : UIImage.FromBundle(value.BrandLogo);
            }
        }

        /// <summary>
        /// The right image is the arrow that turns while the account list below is open.
        /// </summary>
        public UIImageView Arrow => RightImageView;

        public UIColor CardImageTintColor
        {
            get => VehicleBadgeImage.TintColor;
            set => VehicleBadgeImage.TintColor = value;
        }

        /// <summary>
        /// The view is never shorter than this.
        /// </summary>
        public nfloat MinHeight
        {
            get => _minHeightConstraint?.Constant ?? 0;
            set
            {
                if (_minHeightConstraint == null)
                {
                    _minHeightConstraint = HeightAnchor.ConstraintGreaterThanOrEqualTo(value);
                    _minHeightConstraint.Active = true;
                }

                _minHeightConstraint.Constant = value;
            }
        }

        public void SubviewsDisableTranslatesAutoresizingMaskIntoConstraints() => this.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();

        /// <summary>
        /// The figures sit in a row under the account number, added as the screen asks for them.
        /// </summary>
        private Detail AddDetail(string caption)
        {
            if (_detailsStack == null)
            {
                _detailsStack = new UIStackView { Axis = UILayoutConstraintAxis.Horizontal, Distribution = UIStackViewDistribution.FillEqually };
                AddSubview(_detailsStack);
                _detailsStack.TranslatesAutoresizingMaskIntoConstraints = false;
                this.AddConstraints(
                    _detailsStack.WithSameLeft(AccountNumberLabel),
                    _detailsStack.AtRightOf(this, PADDING),
                    _detailsStack.Below(AccountNumberLabel, PADDING));
            }

            var detail = new Detail(caption);
            _detailsStack.AddArrangedSubview(detail);
            return detail;
        }
    }
}
