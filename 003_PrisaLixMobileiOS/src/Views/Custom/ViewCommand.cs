using System.Windows.Input;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A bindable slot for the command a view runs when something happens to it (a toggle, a tap).
    /// </summary>
    public sealed class ViewCommand
    {
        public ICommand Command { get; set; }

        public void Execute(object parameter)
        {
            if (Command?.CanExecute(parameter) == true)
                Command.Execute(parameter);
        }
    }
}
