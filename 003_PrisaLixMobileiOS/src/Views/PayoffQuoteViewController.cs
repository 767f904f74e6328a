/*
 * Lays out one account's payoff quote as a vertical stack: the amount, an instructions header,
 * three blocks of copy, a read-only table of things to know and a payoff-form button. CreateView
 * builds the views. CreateConstraints pins the stack 12 points below the root view's top and to
 * both sides, with no bottom constraint, so its height comes from its content. CreateBindings
 * fills the views from PayoffQuoteViewModel; the amount's label and the button's text are fixed,
 * and everything else is bound.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The payoff quote of one account: the amount, how to send it, the things to know for its
    /// lien and the payoff form.
    /// </summary>
    public sealed class PayoffQuoteViewController : PushedNavigationViewController<PayoffQuoteViewModel>
    {
        private StackView _quoteStack;
        private FieldLabelWithValueView _amountView;
        private PaddedLabel _instructionsHeader;
        private PaddedLabel _regularMailCopy;
        private PaddedLabel _overnightMailCopy;
        private PaddedLabel _printQuoteCopy;
        private PaddedButton _payoffFormButton;
        private UITableView _thingsToKnow;
        private ProcessListTableViewSource _thingsToKnowSource;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed void CreateView()
        {
            base.CreateView();

            // The field label is fixed text, and only the value is bound below.
            _amountView = new FieldLabelWithValueView(TextConstants.Text_PayoffAmountLabelText);
            _instructionsHeader = new PaddedLabel { Style = Style.Header1, Lines = 0 };
            _regularMailCopy = new PaddedLabel { Lines = 0 };
            _overnightMailCopy = new PaddedLabel { Lines = 0 };
            _printQuoteCopy = new PaddedLabel { Lines = 0 };
            _payoffFormButton = new PaddedButton { Style = Style.Button, Text = TextConstants.ButtonText_PayoffForm };
            // Selection is off, so the rows are read-only, and the source gets no selection
            // command.
            _thingsToKnow = new UITableView { AllowsSelection = false };
            _thingsToKnowSource = new ProcessListTableViewSource(_thingsToKnow);
            _thingsToKnow.Source = _thingsToKnowSource;

            // The insets are 8 at the top and 16 on the left, bottom and right. They are added
            // inside the stack on top of the 12-point top offset set in CreateConstraints.
            _quoteStack = new StackView
            {
                Views = new UIView[] { _amountView, _instructionsHeader, _regularMailCopy, _overnightMailCopy, _printQuoteCopy, _thingsToKnow, _payoffFormButton },
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(8, 16, 16, 16)
            };
            // Add puts the stack into the root view, which the constraints against View need.
            Add(_quoteStack);
        }

        protected override sealed void CreateConstraints()
        {
            base.CreateConstraints();

            View.AddConstraints(
                _quoteStack.AtTopOf(View, 12),
                _quoteStack.AtLeftOf(View),
                _quoteStack.AtRightOf(View));
        }

        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<PayoffQuoteViewController, PayoffQuoteViewModel>();

            set.Bind(_amountView).For(v => v.Value).To(vm => vm.PayoffAmount);
            set.Bind(_instructionsHeader).For(v => v.Text).To(vm => vm.InstructionsHeader);
            set.Bind(_regularMailCopy).For(v => v.Text).To(vm => vm.RegularMailCopy);
            set.Bind(_overnightMailCopy).For(v => v.Text).To(vm => vm.OvernightMailCopy);
            set.Bind(_printQuoteCopy).For(v => v.Text).To(vm => vm.PrintQuoteCopy);
            // ThingsToKnow becomes the table's rows through ProcessListTableViewSource.
            set.Bind(_thingsToKnowSource).For(v => v.ItemsSource).To(vm => vm.ThingsToKnow);
            // A tap runs PayoffFormCommand with Urls.RequestPayoffForm as its parameter, so the
            // command receives the form's address rather than reading it itself.
            set.Bind(_payoffFormButton).To(vm => vm.PayoffFormCommand).CommandParameter(Urls.RequestPayoffForm);

            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }
    }
}
