/*
 * StackView that lists a payment breakdown: a title, an amount-due row, an amount-to-principal
 * row, a divider, a total row and a disclaimer. CreateView sets the margins and adds these as
 * subviews, and CreateConstraints adds a few position constraints. CreateBindings supplies the
 * title and disclaimer text and gives each amount row its own IPaymentAmount as DataContext. The
 * whole view hides or shows from the breakdown's IsVisible.
 */
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.iOS.Views.Utilities;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views.Custom.PaymentBreakdown
{
    public sealed class PaymentBreakdownView : StackView
    {
        // Controls
        private PaymentBreakdownAmountView _amountSelected;
        private PaymentBreakdownAmountView _amountToPrincipal;
        private PaymentBreakdownAmountView _amountTotal;
        private PaddedLabel _disclaimerLabel;
        private HorizontalDivider _dividerView;
        private PaddedLabel _titleLabel;

        public IPaymentBreakdown ViewModel
        {
            // get returns null when DataContext is not an IPaymentBreakdown.
            get => DataContext as IPaymentBreakdown;
            set => DataContext = value;
        }

        /// <summary>
        /// The space kept around the breakdown's rows.
        /// </summary>
        public UIKit.UIEdgeInsets ContainerMargins
        {
            get => StackLayoutMargins;
            set => StackLayoutMargins = value;
        }

        protected sealed override void CreateView()
        {
            ArrangeViews();
        }

        protected sealed override void CreateConstraints()
        {
            LayoutViews();
        }

        protected sealed override void CreateBindings()
        {
            // The binding source type is the concrete PaymentBreakdown, while the ViewModel
            // property takes IPaymentBreakdown; the lambdas name members of the concrete class.
            var bindingSet = this.CreateBindingSet<PaymentBreakdownView, PrisaLix.Mobile.Core.Models.PaymentBreakdown.PaymentBreakdown>();

            bindingSet.Bind(_titleLabel)
                .To(paymentBreakdown => paymentBreakdown.PaymentBreakdownTitle);

            // Setting a row's DataContext drives that row's own bindings, so each row shows the
            // Title and Amount of the IPaymentAmount given here.
            bindingSet.Bind(_amountSelected)
                .For(v => v.DataContext)
                .To(paymentBreakdown => paymentBreakdown.AmountDue);

            bindingSet.Bind(_amountToPrincipal)
                .For(v => v.DataContext)
                .To(paymentBreakdown => paymentBreakdown.AmountToPrincipal);

            bindingSet.Bind(_amountTotal)
                .For(v => v.DataContext)
                .To(paymentBreakdown => paymentBreakdown.AmountToPayTotal);

            bindingSet.Bind(_disclaimerLabel)
                .To(paymentBreakdown => paymentBreakdown.PaymentBreakdownDisclaimer);

            // Binding the view's own Hidden lets the breakdown hide itself as IsVisible, passed
            // through BooleanToHiddenConverter, dictates.
            bindingSet.Bind(this)
                .For(v => v.Hidden)
                .To(paymentBreakdown => paymentBreakdown.IsVisible)
                .WithConversion<BooleanToHiddenConverter>();

            bindingSet.Apply();
        }

        private void LayoutViews()
        {
            // Select Amount View
            var selectAmountConstraint = new [] 
            {
                _amountSelected.AtBottomOf(this)
            };
            this.AddConstraints(selectAmountConstraint);

            // Total Amount
            var totalAmountConstraint = new [] 
            {
                _amountTotal.Above(_dividerView)
            };
            this.AddConstraints(totalAmountConstraint);

            // Disclaimer
            var disclaimerConstraints = new [] 
            {
                _disclaimerLabel.AtLeftOf(this),
                _disclaimerLabel.AtRightOf(this)
            };
            this.AddConstraints(disclaimerConstraints);
        }

        private void ArrangeViews()
        {
            // The margins are set before any subview is added.
            LayoutBaseStack();

            // Title
            _titleLabel = PaymentBreakdownViewUtilities.CreateTitleLabel();
            // Subviews are added in reading order: title, amount due, principal, divider, total,
            // disclaimer.
            AddSubview(_titleLabel);

            // Select Amount View
            _amountSelected = new PaymentBreakdownAmountView();
            AddSubview(_amountSelected);

            // Amount to Principal View
            _amountToPrincipal = new PaymentBreakdownAmountView();
            AddSubview(_amountToPrincipal);

            // Divider
            _dividerView = PaymentBreakdownViewUtilities.CreateDivider();
            AddSubview(_dividerView);

            // Total Amount
            _amountTotal = new PaymentBreakdownAmountView();
            AddSubview(_amountTotal);

            // Disclaimer Label
            _disclaimerLabel = PaymentBreakdownViewUtilities.CreateDisclaimerLabel();
            AddSubview(_disclaimerLabel);
        }

        private void LayoutBaseStack()
        {
            SetInsets(
                BaseConstants.Margin20,
                BaseConstants.Margin15,
                BaseConstants.Margin20,
                BaseConstants.Margin15
            );
        }

        private void LayoutDisclaimerLabel()
        {
            var topOffset = BaseConstants.Margin15;

            // This chains the rows vertically. The principal row goes directly under amount due,
            // and the divider goes Margin15 below the principal row. The total goes Margin10 below
            // the divider, and the disclaimer goes Margin15 below the total.
            IEnumerable<FluentLayout> stackViewConstraints = new[]
            {
                _amountToPrincipal.Below(_amountSelected),
                _dividerView.Below(_amountToPrincipal, topOffset),
                _amountTotal.Below(_dividerView, BaseConstants.Margin10),
                _disclaimerLabel.Below(_amountTotal, topOffset)
            };

            this.AddConstraints(stackViewConstraints);
        }
    }
}
