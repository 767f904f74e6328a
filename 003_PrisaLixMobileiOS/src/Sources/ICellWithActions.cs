using System;

namespace PrisaLix.Mobile.iOS.Sources
{
    /// <summary>
    /// A cell or header with a main action for the item it shows, such as an edit button.
    /// </summary>
    public interface ICellWithActions<T>
    {
        event EventHandler<T> MainActionSelected;
    }
}
