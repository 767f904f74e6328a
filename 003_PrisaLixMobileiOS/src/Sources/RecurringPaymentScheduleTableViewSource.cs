using MvvmCross.Plugin.Color;
using UIKit;
using CoreGraphics;
using MvvmCross.Platforms.Ios.Binding;
using Foundation;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Platforms.Ios.Binding.Views;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// Table source for the recurring payment schedule rows.
    /// </summary>
    public sealed class RecurringPaymentScheduleTableViewSource : MvxTableViewSource
    {
        static RecurringPaymentScheduleTableViewSource()
        {
        }
    }
}
