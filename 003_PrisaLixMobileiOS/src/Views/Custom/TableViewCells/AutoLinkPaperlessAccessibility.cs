namespace PrisaLix.Mobile.iOS.Views.Custom.TableViewCells
{
    /// <summary>
    /// Accessibility identifiers of the auto-link paperless enrollment view.
    /// </summary>
    public static class AutoLinkPaperlessAccessibility
    {
        public const string EnrollInPaperlessLabel = "EnrollInPaperlessLabel";
        public const string LinkedVehicleDescription = "LinkedVehicleDescription";
        public const string SelectAllLabel = "SelectAllLabel";
        public const string SelectVehiclesLabel = "SelectVehiclesLabel";
    }
}
