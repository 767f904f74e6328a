using System;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.iOS.Views.Cells.Base
{
    public abstract partial class BaseToggleCell<TModel>
    {
        /// <summary>
        /// The space between a toggle row's parts, and the row's height.
        /// </summary>
        protected static readonly nfloat Padding = 8;

        protected static readonly nfloat Height = 44;
    }
}
