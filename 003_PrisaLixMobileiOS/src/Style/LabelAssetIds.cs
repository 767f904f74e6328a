namespace PrisaLix.Mobile.iOS.Style
{
    /// <summary>
    /// Ids of the label texts read through AssetHelper.
    /// </summary>
    public static class LabelAssetIds
    {
        public const string NotifierTutorial = "NotifierTutorial";
        public const string RadioButtonBoxPlaceHolder = "RadioButtonBoxPlaceHolder";
        public const string Submit = "Submit";
    }
}
