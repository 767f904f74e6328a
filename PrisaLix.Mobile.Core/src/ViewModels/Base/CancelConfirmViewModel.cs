using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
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

        /// <summary>
        /// Asks the view for a cancel alert; the view writes the answer into the question.
        /// </summary>
        public MvxInteraction<CancelAlertQuestion> CancelInteraction { get; } = new MvxInteraction<CancelAlertQuestion>();

        /// <summary>
        /// Asks the view for a cancel/confirm alert; the view writes the answer into the question.
        /// </summary>
        public MvxInteraction<CancelConfirmAlertQuestion> ConfirmInteraction { get; } = new MvxInteraction<CancelConfirmAlertQuestion>();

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
