using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MessageUI;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Modal asking the customer to confirm the credit account that was found. The base class draws
    /// the confirmation label, SSN label and buttons.
    /// </summary>
    public sealed class AutoLinkAccountConfirmationViewController : CancelConfirmModalViewController<AutoLinkAccountConfirmationViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle = new AnnotatedTextStyles().AsH7();
        protected override bool ScreenDisplaysLiveChatIcon { get; } = true;
        private AutoLinkPaperlessEnrollmentView _autoLinkPaperlessEnrollmentView;
        
        protected override void CreateView()
        {
            Title = StringConstants.AutoLinkFoundCreditAccount;
            AddConfirmationLabel(View, StringConstants.AutoLinkConfirmationIdentity);
            AddSsnLabel(View);
            // Must come before CreateBindings, which binds to the accordion inside this view.
            AddAutoLinkPaperlessEnrollmentView(View);
            AddButtons(View);

        }

        protected override void CreateConstraints()
        {
        }

        protected override void CreateBindings()
        {
            var set = this.CreateBindingSet<AutoLinkAccountConfirmationViewController, AutoLinkAccountConfirmationViewModel>();

            set.Bind(this).For(b => b.ShowCancel).To(vm => vm.ShowCancelButton);
            // Opening or closing the accordion reflects whether the paperless and auto-pay choice
            // was accepted.
            set.Bind(_autoLinkPaperlessEnrollmentView.AutoPayAndPaperlessAccordionToggle)
                .For(b => b.OpenState).To(vm => vm.AcceptedPaperlessAutoPaySelection);

            set.Apply();
        }

    }
}
