namespace PrisaLix.Mobile.Core.Managers.DataPresistence
{
    public class DataPresistenceManager : IDataPresistenceManager
    {
        /// <summary>
        /// True while an automated test run drives the app.
        /// </summary>
        public bool IsQARunning { get; set; }
    }
}
