/*
 * Vertical stack of a question title, a tappable question row, a validation area for the question,
 * a 44-point answer field and a validation area for the answer, in that order. The constructor
 * builds the parts, sets heights and turns on top and bottom lines for the question row and the
 * answer field; the screen that holds it fills in texts and commands.
 */
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Helpers;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class QuestionAnswerSetupView : UIStackView
    {
        public PaddedLabel QuestionTitleLabel;
        public TwoLineButtonWithImage QuestionLabel;
        public InlineValidationView QuestionValidationView;
        public BorderedTextField AnswerTextField;
        public InlineValidationView AnswerValidationView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuestionAnswerSetupView(string titleAccessibilityID,
                                       string labelAccessibilityID,
                                       string answerAccessibilityID)
        {
            Initialize(titleAccessibilityID, labelAccessibilityID, answerAccessibilityID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize(string titleAccessibilityID,
                                string labelAccessibilityID,
                                string answerAccessibilityID)
        {
            Axis = UILayoutConstraintAxis.Vertical;
            CreateView(titleAccessibilityID, labelAccessibilityID, answerAccessibilityID);
            CreateConstraints();
            CreateBinding();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateView(string titleAccessibilityID,
                                string labelAccessibilityID,
                                string answerAccessibilityID)
        {
            QuestionTitleLabel = new PaddedLabel(titleAccessibilityID);
            // The row's own ID also seeds its labels' IDs: "Q1" gives "Q1_Title" for the title and
            // "Q1_Value" for the caption.
            QuestionLabel = new TwoLineButtonWithImage(labelAccessibilityID, labelAccessibilityID + "_Title", labelAccessibilityID + "_Value");
            QuestionValidationView = new InlineValidationView();
            AnswerTextField = new BorderedTextField { AccessibilityIdentifier = answerAccessibilityID };
            AnswerValidationView = new InlineValidationView();

            // Arranged-subview order is the top-to-bottom order on screen.
            AddArrangedSubview(QuestionTitleLabel);
            AddArrangedSubview(QuestionLabel);
            AddArrangedSubview(QuestionValidationView);
            AddArrangedSubview(AnswerTextField);
            AddArrangedSubview(AnswerValidationView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
            // The question row may grow past 44 points for long text, while the answer field stays
            // exactly 44.
            this.AddConstraints(
                QuestionLabel.Height().GreaterThanOrEqualTo(44),
                AnswerTextField.Height().EqualTo(44));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBinding()
        {
            // The question and answer are bound by the screen that holds this view.
            AnswerTextField.UseTopBorder = true;
            // The lines are made before layout and fitted once LayoutSubviews runs. The question
            // row's lines are light grey from BorderedView, while the answer field's have no
            // colour until BorderColor is set.
            AnswerTextField.UseBottomBorder = true;
            QuestionLabel.UseTopBorder = true;
            QuestionLabel.UseBottomBorder = true;
        }
    }
}
