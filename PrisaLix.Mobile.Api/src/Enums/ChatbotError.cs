namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// An error a chatbot link reports.
    /// </summary>
    public enum ChatbotError
    {
    }
}
