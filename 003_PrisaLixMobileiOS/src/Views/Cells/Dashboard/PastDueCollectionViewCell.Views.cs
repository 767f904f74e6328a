/*
 * Two protected bindable labels of the past-due cell, reachable from its subclasses.
 */
using MvvmCross.Platforms.Ios.Binding.Views;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    public partial class PastDueCollectionViewCell
    {
        protected MvxLabel TextPaymentsMade;
        protected MvxLabel TextPaymentsMadeNumber;
    }
}
