/*
 * A refund confirmation screen for bank or debit refunds. It adds two centered labels under the
 * base refund method stack: a header for the funding account and a value for its subtype. Each
 * label's text, color and font size are bound from ProcessBankOrDebitRefundViewModel, with colors
 * passing through the NativeColor converter. Cancel/confirm questions raised through the bound
 * Interaction are shown as alerts and answered through their Callback.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using System;
using CoreAnimation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed class ProcessBankOrDebitRefundViewController : BaseProcessRefundViewController
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        PaddedLabel _topHeader;
        PaddedLabel _bottomValue;
        /// <summary>
        /// Kept so that the handler can be removed when a new interaction replaces this one.
        /// </summary>
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;

        /// <summary>
        /// This property is write-only. The old interaction's handler is removed before the new one
        /// is subscribed, so only the current interaction raises alerts.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            set
            {
                if (_interaction != null)
                {
                    _interaction.Requested -= OnInteractionRequested;
                }
                _interaction = value;
                _interaction.Requested += OnInteractionRequested;
            }
        }

        /// <summary>
        /// async void event handler; passes the alert's choice back through the question's
        /// callback.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> e)
        {
            var result = await MessageBox.AlertWithOption(e.Value);
            e.Value.Callback(result);
        }

        protected sealed override void CreateRefundMethodStack()
        {
            // The base creates MainStackView, so the labels can only be added after this call.
            base.CreateRefundMethodStack();

            //Add top value
            _topHeader = new PaddedLabel();
            _topHeader.AccessibilityIdentifier = ProcessABankOrDebitRefund.TopHeader;
            // Starts as bold 26-point charcoal text; the color and font bindings can replace both
            // later.
            _topHeader.MakeCustomText(CustomFont.BoldWithSize(26), UIColor.GALROTECCharcoalColor());
            _topHeader.SizeToFit();
            MainStackView.AddArrangedSubview(_topHeader);

            //Add bottom value
            _bottomValue = new PaddedLabel();
            _bottomValue.AccessibilityIdentifier = ProcessABankOrDebitRefund.ButtomValue;
            // Starts as medium 20-point charcoal text, smaller than the header, and can be changed
            // by the same kinds of bindings.
            _bottomValue.MakeCustomText(CustomFont.MediumWithSize(20), UIColor.GALROTECCharcoalColor());
            _bottomValue.SizeToFit();
            MainStackView.AddArrangedSubview(_bottomValue);
        }

        protected sealed override void CreateConstraints() {
            base.CreateConstraints();
            // The stack and both labels share one horizontal center, so the two lines line up over
            // the middle of the screen.
            MainStackView.CenterX().EqualTo(View.CenterX());
            _topHeader.CenterX().EqualTo(MainStackView.CenterX());
            _bottomValue.CenterX().EqualTo(MainStackView.CenterX());
        }

        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            var set = this.CreateBindingSet<ProcessBankOrDebitRefundViewController, ProcessBankOrDebitRefundViewModel>();
            // Binds by property name because Interaction has no getter, and a lambda such as v =>
            // v.Interaction would not compile.
            set.Bind(this).For(nameof(Interaction)).To(vm => vm.Interaction);
            // Colors pass through the NativeColor value converter, which must produce a UIColor
            // for TextColor.
            set.Bind(_topHeader).For(v => v.TextColor).To(vm => vm.TopHeaderTextColorState).WithConversion("NativeColor");
            set.Bind(_topHeader).For(v => v.BindFont()).To(vm => vm.TopHeaderTextSize);
            set.Bind(_topHeader).For(v => v.BindTextOnlyWithSetString()).To(vm => vm.DisplayFundingAccount);
            set.Bind(_bottomValue).For(v => v.TextColor).To(vm => vm.BottomValueTextColorState).WithConversion("NativeColor");
            set.Bind(_bottomValue).For(v => v.BindFont()).To(vm => vm.BottomValueTextSize);
            set.Bind(_bottomValue).For(v => v.BindTextOnlyWithSetString()).To(vm => vm.DisplayFundingAccountSubType);

            set.Apply();
        }
    }
}
