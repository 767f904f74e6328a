/*
 * A plain UIView that frames a CenterContent view between an optional 1-point light gray line at
 * the top and another at the bottom. The constructor builds all three subviews, then adds
 * FluentLayouts constraints so that CenterContent spans the full width and fills the height left
 * between whichever lines are shown. Callers place their own views in CenterContent with
 * AddCenterContent and position them with AddCenterConstraints.
 */
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// BorderedUIView shows a top and bottom border around the contents of this view.
    /// </summary>
    public class BorderedUIView : UIView
    {
        private readonly UIView borderTop;
        /// <summary>
        /// This view is public so callers can reach the content area directly. It clips its
        /// subviews to its bounds.
        /// </summary>
        public readonly UIView CenterContent;
        private readonly UIView borderBottom;

        private List<FluentLayout> centerConstraints;

        public BorderedUIView(bool showTopBorder = true, bool showBottomBorder = true, UIColor backgroundColor = null)
        {
            // A null background color means white.
            if (backgroundColor == null)
                this.BackgroundColor = UIColor.White;
            else
                this.BackgroundColor = backgroundColor;

            borderTop = new UIView();
            borderTop.BackgroundColor = UIColor.GALROTECLightGrayColor();
            this.AddSubview(borderTop);

            CenterContent = new UIView();
            CenterContent.ClipsToBounds = true;
            CenterContent.Layer.MasksToBounds = true;
            this.AddSubview(CenterContent);

            borderBottom = new UIView
            {
                BackgroundColor = UIColor.GALROTECLightGrayColor()
            };
            this.AddSubview(borderBottom);



            //Set Constraints
            if (showTopBorder)
            {
                // With a top border, the line is 1 point tall across the full width and
                // CenterContent starts right beneath it. Otherwise, CenterContent's top is tied
                // directly to this view's top.
                this.AddConstraints(
                    borderTop.Height().EqualTo(1),
                    borderTop.Top().EqualTo().TopOf(this),
                    borderTop.Left().EqualTo().LeftOf(this),
                    borderTop.Right().EqualTo().RightOf(this),

                    CenterContent.Top().EqualTo().BottomOf(borderTop, 0)
                );
            }
            else
            {
                borderTop.Dispose();
                this.AddConstraints(
                    CenterContent.Top().EqualTo().TopOf(this)
                );
            }

            if (showBottomBorder)
            {
                // The bottom edge mirrors the top. CenterContent ends just above a 1-point line
                // when the bottom border is shown, and at this view's bottom otherwise.
                this.AddConstraints(
                    borderBottom.Height().EqualTo(1),
                    borderBottom.Bottom().EqualTo().BottomOf(this),
                    borderBottom.Left().EqualTo().LeftOf(this),
                    borderBottom.Right().EqualTo().RightOf(this),

                    CenterContent.Bottom().EqualTo().TopOf(borderBottom, 0)
                );
            }
            else
            {
                borderBottom.Dispose();
                this.AddConstraints(
                    CenterContent.Bottom().EqualTo().BottomOf(this)
                );
            }

            //Content view is left and right anchored with 0 margin.
            this.AddConstraints(
                CenterContent.Left().EqualTo().LeftOf(this),
                CenterContent.Right().EqualTo().RightOf(this)
                );
        }

        /// <summary>
        /// Adds each given view to CenterContent, not to this view, so the views are clipped to the
        /// content area. Their positions come from AddCenterConstraints.
        /// </summary>
        public void AddCenterContent(params UIView[] subviews)
        {
            foreach (var subview in subviews)
                CenterContent.AddSubviews(subview);
        }

        /// <summary>
        /// Creates the constraint list on first use, appends the new constraints to it, then adds
        /// the list's contents to this view.
        /// </summary>
        public void AddCenterConstraints(params FluentLayout[] constraints)
        {
            if (centerConstraints == null)
                centerConstraints = new List<FluentLayout>();

            centerConstraints.AddRange(constraints);
            this.AddConstraints(centerConstraints.ToArray());
        }
    }
}
