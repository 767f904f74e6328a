using System.Windows.Input;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace PrisaLix.Mobile.iOS.Views.Cells.Base
{
    /// <summary>
    /// A list cell with a label and a switch that runs a command when toggled.
    /// </summary>
    public interface IToggleCell
    {
        LabelAndSwitchView ToggleSwitch { set; }

        ICommand ToggleCommand { set; }
    }
}
