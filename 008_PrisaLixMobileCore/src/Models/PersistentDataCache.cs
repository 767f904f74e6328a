namespace PrisaLix.Mobile.Core.Models
{
    public sealed class PersistentDataCache
    {
        public UsernameAndPasswordViewModel UsernameAndPasswordViewModel { get; set; } = new UsernameAndPasswordViewModel();
    }
}
