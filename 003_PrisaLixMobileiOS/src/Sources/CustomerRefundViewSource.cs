using MvvmCross.Platforms.Ios.Binding.Views;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Lists customer refunds with the standard MvvmCross table cells.
    /// </summary>
    public sealed class CustomerRefundViewSource : MvxStandardTableViewSource
    {
        static CustomerRefundViewSource()
        {
        }
    }
}
