/*
 * Base for bindable table cells. The parameterless constructor runs the view, constraint and
 * binding hooks in that order and then turns off the selection highlight. The handle constructor
 * runs none of these steps.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Base
{
    public abstract class BaseCell<TModel> : BindableTableViewCell<TModel> where TModel : class
    {
        public BaseCell()
        {
            Initialize();
        }
        public BaseCell(IntPtr handle) : base(handle)
        {
        }

        protected virtual void CreateView() {
        }

        protected virtual void CreateConstraints() {
        }

        protected virtual void CreateBindings() {
        }

        /// <summary>
        /// Subclass overrides run during base construction, before any subclass constructor body.
        /// </summary>
        private void Initialize()
        {
            CreateView();
            CreateConstraints();
            CreateBindings();

            SelectionStyle = UITableViewCellSelectionStyle.None;
        }
    }
}
