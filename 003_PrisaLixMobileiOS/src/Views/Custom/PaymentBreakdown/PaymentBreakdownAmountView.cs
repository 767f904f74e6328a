/*
 * One row of a payment breakdown: a key label and a value label inside a StackView, bound to the
 * Title and Amount of an IPaymentAmount. It fills in BaseView's three hooks. CreateView has to run
 * before CreateConstraints and CreateBindings, because both use the stack and labels it creates.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Utilities;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views.Custom.PaymentBreakdown
{
    public sealed class PaymentBreakdownAmountView : BaseView<IPaymentAmount>
    {
        // Controls
        private PaddedLabel _keyLabel;
        private StackView _stackView;
        private PaddedLabel _valueLabel;

        protected sealed override void CreateView()
        {
            ArrangeViews();
        }

        private void ArrangeViews()
        {
            // The stack is created and added first so the labels can be arranged in it, key before
            // value.
            CreateStackView();

            _keyLabel = PaymentBreakdownViewUtilities.CreateAmountKeyLabel();
            _stackView.AddArrangedSubview(_keyLabel);

            _valueLabel = PaymentBreakdownViewUtilities.CreateAmountValueLabel();
            _stackView.AddArrangedSubview(_valueLabel);
        }

        private void CreateStackView()
        {
            _stackView = new StackView();
            AddSubview(_stackView);
        }

        /// <summary>
        /// All four edges are pinned, so the stack's own content sets the
        /// height.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            var constraints = new []
            {
                _stackView.AtLeftOf(this),
                _stackView.AtRightOf(this),
                _stackView.AtTopOf(this),
                _stackView.AtBottomOf(this)
            };

            this.AddConstraints(constraints);
        }

        protected sealed override void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<PaymentBreakdownAmountView, IPaymentAmount>();

            // With no For(...), each label's default target, its text, receives the value.
            bindingSet.Bind(_keyLabel)
                .To(vm => vm.Title);

            bindingSet.Bind(_valueLabel)
                .To(vm => vm.Amount);

            bindingSet.Apply();
        }
    }
}
