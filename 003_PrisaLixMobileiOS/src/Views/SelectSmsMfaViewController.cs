/*
 * SMS MFA selection screen; BaseSelectMfaViewController supplies all of its behaviour.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class SelectSmsMfaViewController : BaseSelectMfaViewController<SelectSmsMfaViewModel>
    {
    }
}
