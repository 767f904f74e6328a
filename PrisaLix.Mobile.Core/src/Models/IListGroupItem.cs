using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A group of list rows.
    /// </summary>
    public interface IListGroupItem<T>
    {
        List<T> Items { get; set; }
    }
}
