namespace PrisaLix.Mobile.iOS.Controls
{
    public static class ViewIdentifierExtensions
    {
        /// <summary>
        /// The element id of a control on the owner's screen: the owner's type name, then the id.
        /// </summary>
        public static string GetId(this object owner, string id)
        {
            return owner.GetType().Name + "_" + id;
        }
    }
}
