/*
 * Plain section header with one padded label, whose text is set by calling UpdateLabelText. Both
 * constructors run init. It adds a white view, a HorizontalDivider and the label in that order,
 * then pins the label to the header's left and right edges.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed class TableHeaderView : UITableViewHeaderFooterView
    {
        public UILabel Label;

        public TableHeaderView(IntPtr handle) : base(handle)
        {
            init();
        }

        public TableHeaderView()
        {
            init();
        }

        private void init()
        {
            CreateView();
            CreateConstraints();
        }

        private void CreateView()
        {
            var view = new UIView()
            {
                BackgroundColor = BaseColors.White
            };
            var viewDivider = new HorizontalDivider();
            Label = new PaddedLabel()
            {
                BackgroundColor = BaseColors.White,
                Font = BaseFonts.PaddedLabelText
            };
            AddSubview(view);
            AddSubview(viewDivider);
            AddSubview(Label);
        }

        private void CreateConstraints()
        {
            // Only the label's horizontal edges are constrained here.
            this.AddConstraints(
                // Label
                Label.AtLeftOf(this),
                Label.AtRightOf(this)
            );
        }

        /// <summary>
        /// The text is set directly; this header has no bindings.
        /// </summary>
        public void UpdateLabelText(string labelText)
        {
            Label.Text = labelText;
        }
    }
}
