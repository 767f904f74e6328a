/*
 * Base for screens that return a bool and offer a cancel action. CancelCommand runs
 * DoCancellationLogic, which by default closes the screen with false as its result. Subclasses
 * change what cancel does by overriding DoCancellationLogic, because the command calls the virtual
 * method.
 */
using System.Threading.Tasks;
using MvvmCross.Commands;

using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class CancelViewModel : BaseViewModelResult<bool>
    {
        #region Properties

        private IMvxAsyncCommand _cancelCommand;
        public IMvxAsyncCommand CancelCommand
        {
            get => _cancelCommand;
            protected set => _cancelCommand = value;
        }

        private readonly string _cancelButtonText;
        public virtual string CancelButtonText
        {
            get => _cancelButtonText;
        }

        private readonly string _bodyText;
        public virtual string BodyText
        {
            get => _bodyText;
        }

        #endregion Properties

        protected CancelViewModel()
        {
            // The command is built in the constructor and calls the virtual method, so each
            // subclass's override is the one that runs.
            CancelCommand = new MvxAsyncCommand(DoCancellationLogic);
        }

        /// <summary>
        /// Closes the screen with a false result.
        /// </summary>
        protected virtual Task DoCancellationLogic() => NavigationService.Close(this, false);
    }
}
