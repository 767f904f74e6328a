using System.Threading.Tasks;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Adds a confirm action beside the inherited cancel action.
    /// </summary>
    public abstract class CancelConfirmViewModel : CancelViewModel
    {
        #region Properties

        private IMvxAsyncCommand _confirmCommand;
        public IMvxAsyncCommand ConfirmCommand
        {
            get => _confirmCommand;
            protected set => _confirmCommand = value;
        }

        private readonly string _confirmButtonText;
        /// <summary>
        /// The backing field is readonly and never assigned here, so subclasses override this to
        /// supply the text.
        /// </summary>
        public virtual string ConfirmButtonText
        {
            get => _confirmButtonText;
        }

        #endregion Properties

        protected CancelConfirmViewModel()
        {
            ConfirmCommand = new MvxAsyncCommand(OnConfirm);
        }

        /// <summary>
        /// Closes the screen with a true result.
        /// </summary>
        protected virtual Task OnConfirm() => NavigationService.Close(this, true);
    }
}
