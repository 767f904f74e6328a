/*
 * Builds a bordered confirmation block with four caption and value rows (account number, send
 * amount, pay-to and code city) for a ProcessCashPaymentDetails. The constructor lays everything
 * out once. No binding exists until ViewModel is assigned, and the bindings read from the view's
 * binding context, not from the assigned value. Account number and send amount sit in a fixed-size
 * header block with a thin grey line beside them. Pay-to and code city follow below it in the
 * outer vertical stack. The send-amount row is hidden through a converter while its caption is
 * empty.
 */
using System;
using System.Linq.Expressions;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Platforms.Ios.Binding.Views;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class AccountInfoBlockView : BorderedMvxView
    {
        /// <summary>
        /// Outer vertical stack, pinned to all four edges of this view, holding from top to bottom
        /// the header block, the pay-to row and the code-city row.
        /// </summary>
        public readonly UIStackView AccountInfoContainerStack = new UIStackView();

        /// <summary>
        /// Each row takes a caption accessibility id and then a value accessibility id, so each of
        /// its two labels can be found on its own.
        /// </summary>
        private HeaderLabelWIthValue _accountNumberView = new HeaderLabelWIthValue(
            Strings.CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_HEADER_ACCESBILITY_ID,
            Strings.CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_VALUE_ACCESSIBILITY_ID);
        private HeaderLabelWIthValue _sendAmountView = new HeaderLabelWIthValue(
            Strings.CASH_PAYMENT_CONFIRM_SEND_AMOUNT_HEADER_ACCESBILITY_ID,
            Strings.CASH_PAYMENT_CONFIRM_SEND_AMOUNT_VALUE_ACCESBILITY_ID);
        private HeaderLabelWIthValue _codeCityView = new HeaderLabelWIthValue(
            Strings.CASH_PAYMENT_CONFIRM_BARCODE_HEADER_TXT_ACCESBILITY_ID,
            Strings.CASH_PAYMENT_CONFIRM_BARCODE_VALUE_TXT_ACCESBILITY_ID);
        private HeaderLabelWIthValue _payToView = new HeaderLabelWIthValue(
            Strings.CASH_PAYMENT_CONFIRM_PAY_TO_HEADER_ACCESBILITY_ID,
            Strings.CASH_PAYMENT_CONFIRM_PAY_TO_VALUE_ACCESBILITY_ID);

        /// <summary>
        /// Thin grey separator inside the header block; it is not an arranged subview, so its place
        /// comes only from the margin pins in CreateConstraints.
        /// </summary>
        private UIView _verticalLine = new UIView();

        private UIStackView _firstRowStackView = new UIStackView();
        private UIStackView _secondRowStackView = new UIStackView();
        private UIStackView _headerContainerStack = new UIStackView();

        public AccountInfoBlockView() : base() { CreateConstraints(); }

        /// <summary>
        /// Builds the whole view tree once from the constructor, so every row exists before
        /// CreateBindings targets its labels.
        /// </summary>
        private void CreateConstraints()
        {
            AccountInfoContainerStack.SetBorders(BorderType.BOTTOM_MIDDLE);

            // Header stack
            _headerContainerStack.Axis = UILayoutConstraintAxis.Vertical;
            _firstRowStackView.Axis = UILayoutConstraintAxis.Horizontal;
            _secondRowStackView.Axis = UILayoutConstraintAxis.Horizontal;
            _verticalLine.AutoSetDimension(ALDimension.Width, 1);

            _firstRowStackView.AddArrangedSubview(_accountNumberView);
            _secondRowStackView.AddArrangedSubview(_sendAmountView);

            // The header block is held at 200 by 110 points whatever its two rows contain.
            _headerContainerStack.AutoSetDimensions(new CoreGraphics.CGSize(200, 110));

            _verticalLine.BackgroundColor = UIColorsFormatter._BORDER_GRAY_COLOR;
            _headerContainerStack.AddArrangedSubview(_firstRowStackView);
            // AddSubview rather than AddArrangedSubview: the stack does not place the line, and it
            // is positioned only by the margin pins further down.
            _headerContainerStack.AddSubview(_verticalLine);
            _headerContainerStack.AddArrangedSubview(_secondRowStackView);

            AccountInfoContainerStack.AddArrangedSubview(_headerContainerStack);

            _verticalLine.AutoSetDimensions(new CoreGraphics.CGSize(0, 1));
            _verticalLine.AutoPinEdgesToSuperviewMargins(new UIEdgeInsets(top: 10, left: 0, bottom: 10, right: 40));

            // Container stack
            AccountInfoContainerStack.AddArrangedSubview(_payToView);
            AccountInfoContainerStack.AddArrangedSubview(_codeCityView);
            AccountInfoContainerStack.Spacing = 10.0f;
            // EqualCentering with 10 point spacing keeps the centres of the header block and the
            // two lower rows evenly spaced down the view.
            AccountInfoContainerStack.Distribution = UIStackViewDistribution.EqualCentering;
            AccountInfoContainerStack.Axis = UILayoutConstraintAxis.Vertical;

            AddSubview(AccountInfoContainerStack);

            AccountInfoContainerStack.AutoPinEdgesToSuperviewEdges();
        }

        /// <summary>
        /// Only a setter exists and it ignores the value; every assignment runs CreateBindings
        /// again and adds another full set of bindings.
        /// </summary>
        public ProcessCashPaymentDetails ViewModel
        {
            set { CreateBindings(); }
        }

        /// <summary>
        /// Nine bindings in all: four captions, four values and one visibility toggle.
        /// </summary>
        private void CreateBindings()
        {
            // Captions go to HeaderLabel and values to ValueLabel, so the value shows in the value
            // font.
            CreateBinding(_accountNumberView.HeaderLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.AccountHeader));
            CreateBinding(_sendAmountView.HeaderLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.SendAmountHeader));
            CreateBinding(_codeCityView.HeaderLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.CodeCityHeader));
            CreateBinding(_payToView.HeaderLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.PayToHeader));

            CreateBinding(_accountNumberView.ValueLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.AccountNumber));
            // Only SendAmount passes through CurrencyValueConverter before reaching its label; the
            // other three values are shown as given.
            CreateBinding(_sendAmountView.ValueLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.SendAmount).WithConversion(new Themes.Resources.CurrencyValueConverter()));
            CreateBinding(_codeCityView.ValueLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.CodeCity));
            CreateBinding(_payToView.ValueLabel, set => set.For(v => v.Text).To((ProcessCashPaymentDetails p) => p.PayTo));

            // The toggle is keyed on the caption, not the value, so an empty SendAmountHeader
            // hides the whole send-amount row even when SendAmount has text.
            CreateToggleableListener(p => p.SendAmountHeader, _sendAmountView);
        }

        /// <summary>
        /// Binds one property of a view of this block to the bound ProcessCashPaymentDetails.
        /// </summary>
        private void CreateBinding<TTarget>(TTarget target, Action<MvxFluentBindingDescription<TTarget, ProcessCashPaymentDetails>> bind) where TTarget : class
        {
            // Each call makes a fresh binding set and applies it at once, so every CreateBinding
            // call in CreateBindings stands alone.
            var set = this.CreateBindingSet<AccountInfoBlockView, ProcessCashPaymentDetails>();
            bind(set.Bind(target));
            set.Apply();
        }

        /// <summary>
        /// The row shows only while its caption has text.
        /// </summary>
        private void CreateToggleableListener(Expression<Func<ProcessCashPaymentDetails, string>> caption, UIView row)
        {
            // Binds the row's Hidden property; a hidden arranged subview drops out of its stack's
            // layout, so the space it took closes up.
            CreateBinding(row, set => set.For(v => v.Hidden).To(caption).WithConversion(new Controls.ValueLabelVisibilityConverter()));
        }
    }
}
