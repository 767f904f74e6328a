using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.UserInterface;
using MvvmCross.Platforms.Ios.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Stack for setting up a security question: a title, a tappable question picker, the answer
    /// field, and a validation view for each of question and answer.
    /// </summary>
    public sealed class QuestionAnswerSetupView : UIStackView
    {
        public PaddedLabel QuestionTitleLabel;
        public TwoLineButtonWithImage QuestionLabel;
        public InlineValidationView QuestionValidationView;
        public BorderedTextField AnswerTextField;
        public InlineValidationView AnswerValidationView;

        /// <summary>
        /// Takes three accessibility identifiers, one each for the title, the question control and
        /// the answer field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuestionAnswerSetupView(string titleAccessibilityID,
                                       string labelAccessibilityID,
                                       string answerAccessibilityID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize(string titleAccessibilityID,
                                string labelAccessibilityID,
                                string answerAccessibilityID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateView(string titleAccessibilityID,
                                string labelAccessibilityID,
                                string answerAccessibilityID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
        }

        /// <summary>
        /// MvvmCross bindings are made here, so this runs after the views they target exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBinding()
        {
        }
    }
}
