/*
 * Base for process list row cells. Both constructors build the shared text styles and then call
 * the view, constraint and binding hooks that subclasses override.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using System;
using UIKit;
using MvvmCross.Platforms.Ios.Binding.Views;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public class ProcessListBaseCell : MvxTableViewCell
    {
        protected AnnotatedTextStyles AnnotatedStyles;

        public ProcessListBaseCell(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        protected ProcessListBaseCell()
        {
            Initialize();
        }

        protected void Initialize()
        {
            // Created first because subclass CreateView overrides read fonts from it; moving it
            // after CreateView would leave it null there.
            AnnotatedStyles = new AnnotatedTextStyles();
            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        protected virtual void CreateView() {
        }

        protected virtual void CreateConstraints() {
        }

        protected virtual void CreateBindings() {
        }
    }
}
