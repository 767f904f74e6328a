/*
 * Vertical stack of a title label, a white-background question label, a 44-point answer field and
 * a validation area, the first three taking accessibility IDs from the constructor. The screen
 * that holds it fills in the texts.
 */
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class QuestionAnswerView : UIStackView
    {
        public PaddedLabel QuestionTitleLabel;
        public WhiteBackgroundLabel QuestionLabel;
        public BorderedTextField AnswerTextField;
        public InlineValidationView AnswerValidationView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuestionAnswerView(string questionTitleLabelId,
                                  string questionLabelId,
                                  string answerTextField)
        {
            // answerTextField is the answer field's accessibility ID, not a field.
            Initialize(questionTitleLabelId, questionLabelId, answerTextField);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize(string questionTitleLabelId,
                                string questionLabelId,
                                string answerTextField)
        {
            Axis = UILayoutConstraintAxis.Vertical;
            CreateView(questionTitleLabelId, questionLabelId, answerTextField);
            CreateConstraints();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateView(string questionTitleLabelId,
                                string questionLabelId,
                                string answerTextField)
        {
            QuestionTitleLabel = new PaddedLabel(questionTitleLabelId);
            QuestionLabel = new WhiteBackgroundLabel(questionLabelId);
            AnswerTextField = new BorderedTextField { AccessibilityIdentifier = answerTextField };
            AnswerValidationView = new InlineValidationView();

            // Arranged-subview order is the top-to-bottom order on screen.
            AddArrangedSubview(QuestionTitleLabel);
            AddArrangedSubview(QuestionLabel);
            AddArrangedSubview(AnswerTextField);
            AddArrangedSubview(AnswerValidationView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
            // Turned off so the field's height is not also fixed by an autoresizing mask.
            AnswerTextField.TranslatesAutoresizingMaskIntoConstraints = false;
            // A constant-only constraint on the field's own height, held by this stack: 44 points
            // whatever the text.
            AddConstraint(NSLayoutConstraint.Create(AnswerTextField, NSLayoutAttribute.Height, NSLayoutRelation.Equal, 44));
        }
    }
}
