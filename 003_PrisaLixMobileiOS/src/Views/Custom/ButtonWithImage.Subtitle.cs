/*
 * Adds a subtitle label under the title and keeps a least height for the button. The label is
 * built the first time Subtitle is set and pinned below the title, sharing its left and right
 * edges. MinHeight replaces its constraint each time it is set.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A second line under the title, and the button's least height.
    /// </summary>
    public sealed partial class ButtonWithImage
    {
        private UILabel _subtitleLabel;
        private NSLayoutConstraint _minHeightConstraint;
        private nfloat _minHeight;

        /// <summary>
        /// The line under the title; hidden while empty.
        /// </summary>
        public string Subtitle
        {
            get => _subtitleLabel?.Text;
            set
            {
                // The label is built only on the first set, so the getter returns null until then.
                if (_subtitleLabel == null)
                {
                    _subtitleLabel = new UILabel { Lines = 0 };
                    AddSubview(_subtitleLabel);
                    this.AddConstraints(
                        _subtitleLabel.Below(TitleLabel),
                        _subtitleLabel.WithSameLeft(TitleLabel),
                        _subtitleLabel.WithSameRight(TitleLabel));
                }
                _subtitleLabel.Text = value;
                // Null or empty text hides the label, but it keeps its place in the view and its
                // constraints.
                _subtitleLabel.Hidden = string.IsNullOrEmpty(value);
            }
        }

        public nfloat MinHeight
        {
            get => _minHeight;
            set
            {
                _minHeight = value;
                if (_minHeightConstraint != null)
                {
                    // The old constraint is removed before a new one is made, so repeated sets
                    // don't leave competing minimums.
                    RemoveConstraint(_minHeightConstraint);
                }
                _minHeightConstraint = CreateMinHeightConstraint(value);
            }
        }
    }
}
