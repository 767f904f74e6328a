namespace PrisaLix.Mobile.Models.Wrappers
{
    /// <summary>
    /// A security question as a row binds it: the question's core data, whose transaction
    /// mapping carries the text shown.
    /// </summary>
    public class GM_QuestionModel
    {
        public QuestionCore Core { get; set; }

        public class QuestionCore
        {
            public QuestionTransactionMapping MapICollectionForTransaction { get; set; }
        }

        public class QuestionTransactionMapping
        {
            public string DisplayName { get; set; }
        }
    }
}
