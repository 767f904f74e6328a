/*
 * Builds a modal screen that confirms linking a found credit account. CreateView fills one stack
 * pinned to the view's edges, top to bottom: a wrapping confirmation line, a read-only body text
 * view, the paperless and autopay enrollment view, then Confirm and Cancel. CreateBindings ties
 * Cancel's visibility to ShowCancelButton and the enrollment accordion's open state to
 * AcceptedPaperlessAutoPaySelection, so CreateView must have run first.
 */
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
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AutoLinkAccountConfirmationViewController : CancelConfirmModalViewController<AutoLinkAccountConfirmationViewModel>
    {
        private readonly AnnotatedTextStyles _contentBodyStyle = new AnnotatedTextStyles().AsH7();
        protected override bool ScreenDisplaysLiveChatIcon { get; } = true;
        private AutoLinkPaperlessEnrollmentView _autoLinkPaperlessEnrollmentView;
        
        protected override void CreateView()
        {
            Title = StringConstants.AutoLinkFoundCreditAccount;
            // Must run first: it creates MainStackView, and every later Add method appends to that
            // stack.
            AddConfirmationLabel(View, StringConstants.AutoLinkConfirmationIdentity);
            AddSsnLabel(View);
            AddAutoLinkPaperlessEnrollmentView(View);
            AddButtons(View);

        }

        /// <summary>
        /// No constraints are added here; the only one on this screen is the edge pinning done in
        /// AddConfirmationLabel.
        /// </summary>
        protected override void CreateConstraints()
        {
        }

        protected override void CreateBindings()
        {
            // Base bindings are applied first, then this screen's own set.
            base.CreateBindings();
            var set = this.CreateBindingSet<AutoLinkAccountConfirmationViewController, AutoLinkAccountConfirmationViewModel>();

            set.Bind(this).For(b => b.ShowCancel).To(vm => vm.ShowCancelButton);
            // Needs _autoLinkPaperlessEnrollmentView from CreateView; before that the field is
            // null.
            set.Bind(_autoLinkPaperlessEnrollmentView.AutoPayAndPaperlessAccordionToggle)
                .For(b => b.OpenState).To(vm => vm.AcceptedPaperlessAutoPaySelection);

            set.Apply();
        }

        /// <summary>
        /// Cancel shows only when the view model offers it.
        /// </summary>
        public bool ShowCancel
        {
            // Maps the button's Hidden flag inversely: binding true shows Cancel, false hides it.
            get => !CancelButton.Hidden;
            set => CancelButton.Hidden = !value;
        }

        /// <summary>
        /// Starts the screen's stack in the view with the confirmation line at its top.
        /// </summary>
        private void AddConfirmationLabel(UIView view, string text)
        {
            MainStackView = new StackView();
            view.AddSubview(MainStackView);
            MainStackView.AutoPinEdgesToSuperviewEdges();
            MainStackView.AddArrangedSubview(new UILabel { Text = text, Lines = 0 });
        }

        /// <summary>
        /// The body the base binds to the view model's BodyText.
        /// </summary>
        private void AddSsnLabel(UIView view)
        {
            // With scrolling off, the text view takes the height of its text inside the stack, and
            // with editing off the user cannot change that text.
            BodyLabel = new UITextView { Editable = false, ScrollEnabled = false };
            MainStackView.AddArrangedSubview(BodyLabel);
        }

        private void AddAutoLinkPaperlessEnrollmentView(UIView view)
        {
            _autoLinkPaperlessEnrollmentView = new AutoLinkPaperlessEnrollmentView();
            MainStackView.AddArrangedSubview(_autoLinkPaperlessEnrollmentView);
        }

        /// <summary>
        /// Confirm, then Cancel, below the content; the base binds their titles and commands.
        /// </summary>
        private void AddButtons(UIView view)
        {
            ConfirmButton = new PaddedButton();
            MainStackView.AddArrangedSubview(ConfirmButton);
            CancelButton = new PaddedButton();
            MainStackView.AddArrangedSubview(CancelButton);
        }
    }
}
