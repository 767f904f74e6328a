#region Using Directives

using System.Web;
using PrisaLix.Mobile.Api.Clients.Dependencies;
using PrisaLix.Mobile.Core.Exceptions;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Navigation.Requests.ValidateIdentity;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using Xamarin.Essentials;

#endregion

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Mail refund screen. It only sets its title, and everything else comes from the base class.
    /// </summary>
    public sealed class ProcessMailRefundViewModel : BaseProcessRefundViewModel
    {
        protected override sealed string TitleLocalizationResource => "ConfirmMailAddressPageTitle";
    }
}
