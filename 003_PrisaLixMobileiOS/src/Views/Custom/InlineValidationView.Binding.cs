using System;
using MvvmCross.Binding.BindingContext;
using PrisaLix.Mobile.Core.Validation;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class InlineValidationView
    {
        /// <summary>
        /// The validatable object of the field the row reports on: the row's data context.
        /// </summary>
        public IValidatableObject ValidatableObject => DataContext as IValidatableObject;

        /// <summary>
        /// Binds the row itself: its view model follows its own validatable object.
        /// </summary>
        private void CreateBinding(InlineValidationView target, Action<MvxFluentBindingDescription<InlineValidationView, InlineValidationView>> bind)
        {
            var set = this.CreateBindingSet<InlineValidationView, InlineValidationView>();
            bind(set.Bind(target));
            set.Apply();
        }

        /// <summary>
        /// Binds a child view to the validatable object in the row's data context.
        /// </summary>
        private void CreateBinding<TTarget>(TTarget target, Action<MvxFluentBindingDescription<TTarget, IValidatableObject>> bind) where TTarget : class
        {
            var set = this.CreateBindingSet<InlineValidationView, IValidatableObject>();
            bind(set.Bind(target));
            set.Apply();
        }
    }
}
