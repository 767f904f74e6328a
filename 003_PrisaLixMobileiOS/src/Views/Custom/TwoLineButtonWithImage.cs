/*
 * Tappable row with a multi-line title, an optional caption under it and a 24-point image on the
 * right, built on BorderedView so it can show edge lines. Title and caption share left and right
 * edges; the vertical layout comes from one of two constraint sets, switched by ShowCaption, and
 * CreateConstraints applies the current choice once the sets exist. A tap recognizer is attached
 * when the view enters a superview and detached on removal, and each tap runs ClickCommand if that
 * command allows execution.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using System.Windows.Input;
using Foundation;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoLineButtonWithImage : BorderedView
    {
        public readonly UILabel TitleLabel;
        public readonly UILabel CaptionLabel;
        public readonly UIImageView ImageView;

        private readonly UIGestureRecognizer ButtonGesture; 

        /// <summary>
        /// False by default, so the caption starts hidden.
        /// </summary>
        private bool _showCaption;

        /// <summary>
        /// Title 8 from the top, caption 2 below it and 8 from the bottom: active while the caption
        /// shows.
        /// </summary>
        private List<FluentLayout> _constraintsWithCaption;
        /// <summary>
        /// Title 8 from top and bottom: active while the caption is hidden.
        /// </summary>
        private List<FluentLayout> _constraintsWithNoCaption;

        private ICommand clickCommand;

        public bool ShowCaption
        {
            // Before CreateConstraints has made the sets the value is only stored; it is applied
            // when CreateConstraints ends.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _showCaption = value; ShowHideCaption(); }
        }

        public ICommand ClickCommand
        {
            get => clickCommand;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { clickCommand = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TwoLineButtonWithImage()
        {
            TitleLabel = new UILabel { Lines = 0 };
            CaptionLabel = new UILabel { Lines = 0 };
            ImageView = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit };
            ButtonGesture = new UITapGestureRecognizer(OnTap);
            // All readonly parts are made before the base class's Initialize runs.
            Initialize();
        }

        /// <summary>
        /// this() runs first, so the labels exist before their IDs are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TwoLineButtonWithImage(string thisAccessibilityID,
                                      string titleAccessibilityID,
                                      string valueAccessibilityID)
            : this()
        {
            AccessibilityIdentifier = thisAccessibilityID;
            TitleLabel.AccessibilityIdentifier = titleAccessibilityID;
            CaptionLabel.AccessibilityIdentifier = valueAccessibilityID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            // A null new superview means the view is being taken out, so nothing is attached.
            if (newsuper != null)
            {
                AddGestureRecognizer(ButtonGesture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void RemoveFromSuperview()
        {
            // Detached before the base call removes the view.
            RemoveGestureRecognizer(ButtonGesture);
            base.RemoveFromSuperview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            UserInteractionEnabled = true;
            AddSubviews(TitleLabel, CaptionLabel, ImageView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateConstraints()
        {
            // The title stops 8 short of the image, whose right edge is 16 in, so it wraps instead
            // of running under it.
            this.AddConstraints(
                TitleLabel.AtLeftOf(this, 16),
                TitleLabel.ToLeftOf(ImageView, 8),
                CaptionLabel.WithSameLeft(TitleLabel),
                CaptionLabel.WithSameRight(TitleLabel),
                ImageView.AtRightOf(this, 16),
                ImageView.WithSameCenterY(this),
                ImageView.Width().EqualTo(24),
                ImageView.Height().EqualTo(24));

            _constraintsWithCaption = new List<FluentLayout>
            {
                TitleLabel.AtTopOf(this, 8),
                CaptionLabel.Below(TitleLabel, 2),
                CaptionLabel.AtBottomOf(this, 8),
            };
            _constraintsWithNoCaption = new List<FluentLayout>
            {
                TitleLabel.AtTopOf(this, 8),
                TitleLabel.AtBottomOf(this, 8),
            };
            // Both sets start active; the ShowHideCaption call just after switches off the one not
            // wanted.
            this.AddConstraints(_constraintsWithCaption);
            this.AddConstraints(_constraintsWithNoCaption);
            ShowHideCaption();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTap()
        {
            // No command, or CanExecute(null) false, makes the tap do nothing.
            if (clickCommand != null && clickCommand.CanExecute(null))
            {
                clickCommand.Execute(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHideCaption()
        {
            // The constraint sets exist only once CreateConstraints has run.
            if (_constraintsWithCaption == null)
            {
                return;
            }

            // Hiding the caption alone would leave its space; switching the sets also moves the
            // title's bottom to the view's edge.
            CaptionLabel.Hidden = !_showCaption;
            _constraintsWithCaption.ForEach(constraint => constraint.Active = _showCaption);
            _constraintsWithNoCaption.ForEach(constraint => constraint.Active = !_showCaption);
        }
    }
}
