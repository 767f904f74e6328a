/*
 * A pay-with-points payment screen that draws no input fields. Instead it shows amount texts, a
 * rewards header, justified points-and-rewards text read from an app file, and the base payment
 * buttons. DrawButtons builds the header, content and footer block, calls the base, and then
 * appends the header content, that block and the buttons stack to the main content stack.
 * CreateBindings fills the three amount texts and wires review and cancel through base helpers.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base.Payment;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class PayWithPointsViewController : BasePaymentViewController<PayWithPointsViewModel>
    {
        /// <summary>
        /// Side padding of the points list, and the app file its text is read from.
        /// </summary>
        private static readonly nfloat Padding = 10;
        private const string PointsAndRewardsPath = "AppResources/PointsAndRewards.txt";

        /// <summary>
        /// The amount texts on top, then the rewards header, list and footer, then the buttons.
        /// </summary>
        private readonly HeaderContentView headerContent = new HeaderContentView();
        private readonly HeaderContentFooterView buttonView = new HeaderContentFooterView();

        /// <summary>
        /// An empty override, because this screen has no input fields.
        /// </summary>
        protected sealed override void DrawFields()
        {
            // Do not draw anything
        }

        protected sealed override void DrawButtons()
        {
            var zalvaVexHeader = new PaddedLabel(0, 0, 10);
            zalvaVexHeader.AccessibilityIdentifier =
                PaymentWithPointsAccessibility.TorlaRiaRewardsPointsHeaderLabel;
            zalvaVexHeader.MakeGlobalHeader();
            zalvaVexHeader.Alignment = JustifiedTextView.ALIGN_CENTER;
            // The header can shrink to a 12-point font and wrap to two lines; SizeToFit then sizes
            // the label to its text.
            zalvaVexHeader.MinimumFontSize = 12;
            zalvaVexHeader.Lines = 2;
            zalvaVexHeader.SizeToFit();
            buttonView.AddHeader(zalvaVexHeader);

            // The list text is read from PointsAndRewardsPath, with Padding passed as both of the
            // first two arguments.
            var zalvaVexList = new JustifiedTextView(Padding, Padding, true, PointsAndRewardsPath);
            zalvaVexList.BindScrollView(new[] { ScrollView });
            zalvaVexList.Content.AccessibilityIdentifier =
                PaymentWithPointsAccessibility.TorlaRiaRewardsPointsList;
            buttonView.AddContent(zalvaVexList);

            // The footer is an empty padded label.
            buttonView.AddFooter(new PaddedLabel(0, 0, 5));

            // The base runs first, so the three blocks appended here come after anything the base
            // has already placed in _mainContentStack.
            base.DrawButtons();
            _mainContentStack.AddArrangedSubview(headerContent);
            _mainContentStack.AddArrangedSubview(buttonView);
            _mainContentStack.AddArrangedSubview(_buttonsStack);
        }

        protected sealed override void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<PayWithPointsViewModel>, PayWithPointsViewModel> set)
        {
            set.Bind(headerContent.PrimaryText).To(vm => vm.AmountText);
            set.Bind(headerContent.SecondaryText).To(vm => vm.LineItemValueText);
            set.Bind(headerContent.TertiaryText).To(vm => vm.MinimumAmountText);
            // Review and cancel are bound by base helpers, and both are given the same Conversion
            // localized string.
            BindReviewPayment(set, Core.Constants.LocalizationConstants.Conversion.LocalizedString);
            BindCancelPayment(set, Core.Constants.LocalizationConstants.Conversion.LocalizedString);
        }
    }
}
