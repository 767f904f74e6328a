/*
 * Shows the details of one transaction as label-value rows: date, description, principal,
 * interest, late fees, check number and amount, split by two dividers. CreateView builds these
 * rows into a stack, then wraps it in a fixed 588 by 420 vertical stack centered near the top of a
 * 588 by 512 view. CreateBindings fills each value from the view model. Every row's tap runs the
 * same dialog command.
 */
using System;
using UIKit;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.iOS.Extensions;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class TransactionHistoryDetailViewController : PushedNavigationViewController<TransactionHistoryDetailViewModel>
    {
        private UIStackView _stackView;
		private UIView _stackViewBackgroundView;

		private FieldLabelWithValueView _effectiveDateValueView;
		private FieldLabelWithValueView _transactionDescriptionValueView;
		private FieldLabelWithValueView _principlePaidValueView;
		private FieldLabelWithValueView _interestPaidValueView;
		private FieldLabelWithValueView _lateFeesPaidValueView;
		private FieldLabelWithValueView _checkNumberValueView;
		private FieldLabelWithValueView _transactionAmountValueView;

		private UIView _divider1;
		private UIView _divider2;

		private StackView _processedPaymentStack;

		protected override sealed bool ScreenDisplaysLiveChatIcon => true;

		/// <summary>
		/// The ViewModel cast to the detail type; the result is null if the view model is of
		/// another type.
		/// </summary>
		protected TransactionHistoryDetailViewModel DetailViewModel => ViewModel as TransactionHistoryDetailViewModel;

		/// <summary>
		/// Reads the view model's dialog command for each row, so the view model must be set before
		/// CreateView runs.
		/// </summary>
		private void CreateProcessedPaymentStack()
		{
			// Each row has its own Id but shares ValueViewDialogCommand, and no row draws its own
			// separator.
			_effectiveDateValueView = new FieldLabelWithValueView
			{
				Id = "EffectiveDateView",
				Title = CommonResources.TransactionHistoryDetailEffectiveDateText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_transactionDescriptionValueView = new FieldLabelWithValueView
			{
				Id = "TransactionDescriptionView",
				Title = CommonResources.TransactionHistoryDetailDescriptionText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_principlePaidValueView = new FieldLabelWithValueView
			{
				Id = "PrinciplePaidView",
				Title = CommonResources.TransactionHistoryDetailPaidPrincipalText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_interestPaidValueView = new FieldLabelWithValueView
			{
				Id = "InterestPaidView",
				Title = CommonResources.TransactionHistoryDetailPaidInterestText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_lateFeesPaidValueView = new FieldLabelWithValueView
			{
				Id = "LateFeesPaidView",
				Title = CommonResources.TransactionHistoryDetailPaidLateFeesText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_checkNumberValueView = new FieldLabelWithValueView
			{
				Id = "CheckNumberView",
				Title = CommonResources.TransactionHistoryDetailCheckNumberText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			_transactionAmountValueView = new FieldLabelWithValueView
			{
				Id = "TransactionAmountView",
				Title = CommonResources.TransactionHistoryDetailAmountText,
				ClickedCommand = DetailViewModel.ValueViewDialogCommand,
				Separator = UITableViewCellSeparatorStyle.None
			};

			// Two one-point dividers: one after the description and one after the late fees.
			_divider1 = new UIView();
			_divider1.BackgroundColor = UIColor.FromRGB(0xED, 0xEE, 0xEd);
			_divider1.SetHeight(1);

			_divider2 = new UIView();
			_divider2.BackgroundColor = UIColor.FromRGB(0xED, 0xEE, 0xEd);
			_divider2.SetHeight(1);
			// The rows in display order, with 8 on top, 16 at the sides and 16 at the bottom.
			_processedPaymentStack = new StackView
			{
				Views = new UIView[]
				{
					_effectiveDateValueView,
					_transactionDescriptionValueView,
					_divider1,
					_principlePaidValueView,
					_interestPaidValueView,
					_lateFeesPaidValueView,
					_divider2,
					_checkNumberValueView,
					_transactionAmountValueView
				},
				LayoutMarginsRelativeArrangement = true,
				StackLayoutMargins = new UIEdgeInsets(8, 16, 16, 16)
			};
		}

		protected override sealed void CreateView()
        {            
			// The base view comes first, then the rows, before either is added.
			base.CreateView();
			CreateProcessedPaymentStack();
            
            // The controller's view is fixed at 588 by 512 points.
            View.SetWidth(588);
            View.SetHeight(512);

            // Outer vertical stack with no spacing and top alignment, laid out by constraints.
            _stackView = new UIStackView();
            _stackView.Axis = UILayoutConstraintAxis.Vertical;
            _stackView.Spacing = default(nfloat);
            _stackView.Alignment = UIStackViewAlignment.Top;
            _stackView.Distribution = UIStackViewDistribution.Fill;
            _stackView.TranslatesAutoresizingMaskIntoConstraints = false;
            _stackView.AddArrangedSubview(_processedPaymentStack);

            // The background view is added before the stack, so the stack draws above it. Both
            // share the same frame.
            _stackViewBackgroundView = new UIView();
            _stackViewBackgroundView.TranslatesAutoresizingMaskIntoConstraints = false;
            Add(_stackViewBackgroundView);

            Add(_stackView);

            // Both views are centered horizontally, 12 points below the view's top, 588 wide and
            // 420 tall. That leaves 80 points of the 512-point view below them.
            _stackViewBackgroundView.CenterXAnchor.ConstraintEqualTo(View.CenterXAnchor).Active = true;
            _stackViewBackgroundView.TopAnchor.ConstraintEqualTo(View.TopAnchor, 12).Active = true;
            _stackViewBackgroundView.SetWidth(588);
            _stackViewBackgroundView.SetHeight(420);

            _stackView.CenterXAnchor.ConstraintEqualTo(View.CenterXAnchor).Active = true;
			_stackView.TopAnchor.ConstraintEqualTo(View.TopAnchor, 12).Active = true;
			_stackView.SetWidth(588);
			_stackView.SetHeight(420);
		}

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<TransactionHistoryDetailViewController, TransactionHistoryDetailViewModel>();

			// The effective date goes through the standard date-offset converter. The description
			// and check number come straight from the selected entry, and the money values come
			// from view-model properties.
			bindings.Bind(_effectiveDateValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.TransactionEffectiveDate).WithConversion("StandardDateTimeOffset");
			bindings.Bind(_transactionDescriptionValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.TransactionShortDescription);
			bindings.Bind(_principlePaidValueView).For(v => v.Value).To(vm => vm.PrincipalPaid);
			bindings.Bind(_interestPaidValueView).For(v => v.Value).To(vm => vm.InterestOrMonthlyPayment);
			bindings.Bind(_lateFeesPaidValueView).For(v => v.Value).To(vm => vm.LateFees);
			bindings.Bind(_checkNumberValueView).For(v => v.Value).To(vm => vm.SelectedHistoryEntry.CheckNumber);
			bindings.Bind(_transactionAmountValueView).For(v => v.Value).To(vm => vm.FormattedTransactionAmount);

			bindings.Apply();
        }
    }
}
