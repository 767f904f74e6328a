/*
 * Table cell that shows a security question's display name in the SecurityQuestion view, bound to
 * a GM_QuestionModel. Only the parameterless constructor adds the view, constraints and binding;
 * the handle constructor leaves the cell as it is.
 */
using System;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Models.Wrappers;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register("SecurityQuestionCell")]
    public sealed partial class SecurityQuestionCell : MvxTableViewCell
    {
        protected SecurityQuestionCell(IntPtr handle)
            : base(handle)
        {
        }
        
        protected SecurityQuestionCell()
                : base()
         {
            init();
        }

        /// <summary>
        /// SecurityQuestion is added to the cell itself rather than to ContentView, and its
        /// constraints use 16-point margins from the cell's edges with a height of at least 16.
        /// </summary>
        private void init()
        {
            AddSubview(SecurityQuestion);
            this.AddConstraints(SecurityQuestion.FullWidthOf(ContentView, -16));
            this.AddConstraints(new[]
            {
                SecurityQuestion.AtTopOf(this, 16),
                SecurityQuestion.AtLeftOf(this, 16),
                SecurityQuestion.AtRightOf(this, 16),
                SecurityQuestion.Height().GreaterThanOrEqualTo(16),
                SecurityQuestion.AtBottomOf(this, 16)
            });

            CreateBindings();
            // Requests a constraint update pass on the next layout cycle.
            SetNeedsUpdateConstraints();
        }

        private void CreateBindings()
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<SecurityQuestionCell, GM_QuestionModel>();
                set.Bind(SecurityQuestion).For(slb => slb.Text).To(jo => jo.Core.MapICollectionForTransaction.DisplayName);
                set.Apply();
            });
        }
    }
}
