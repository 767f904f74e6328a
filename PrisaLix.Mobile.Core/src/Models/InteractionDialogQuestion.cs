namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A question a view model asks through a dialog interaction.
    /// </summary>
    public abstract class InteractionDialogQuestion
    {
    }
}
