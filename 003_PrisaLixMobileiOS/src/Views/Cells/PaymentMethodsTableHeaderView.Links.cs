namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class PaymentMethodsTableHeaderView
    {
        /// <summary>
        /// Unhooks the add-new button, so a header that has left the table no longer raises
        /// MainActionSelected.
        /// </summary>
        private void RemoveLinks()
        {
            if (_addNewButton != null)
                _addNewButton.TouchUpInside -= OnActionClicked;
        }
    }
}
