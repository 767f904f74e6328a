/*
 * Base for info block rows: it places one InfoBlock filling the content view, and subclasses add
 * their content to the block's main stack after calling base.CreateView. Two nested text view
 * types give subclasses a shared single-line header style and a bold value style.
 */
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Binding.Views;
using System;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public class ProcessListBaseInfoBlockCell : MvxTableViewCell
    {
        protected AnnotatedTextStyles AnnotatedStyles;
        /// <summary>
        /// Built in CreateView with a white and a medium grey colour. Subclasses read
        /// MainContentStackView from it, so they must call base.CreateView first.
        /// </summary>
        public InfoBlock Block { get; private set; }

        public ProcessListBaseInfoBlockCell(IntPtr handle) : base(handle) {
            Initialize();
        }

        protected ProcessListBaseInfoBlockCell() {
            Initialize();
        }

        protected void Initialize()
        {
            AnnotatedStyles = new AnnotatedTextStyles();
            CreateView();
            CreateConstraints();
            CreateBindings();
        }

        protected virtual void CreateView() {
            Block = new InfoBlock(UIColor.White, GMTheme.MediumGrey);
            ContentView.AddSubview(Block);    
        }

        /// <summary>
        /// Not virtual, so every subclass keeps the block pinned to all four edges of the content
        /// view.
        /// </summary>
        protected void CreateConstraints() {
            ContentView.AddConstraints(new[]
            {
                Block.AtTopOf(ContentView),
                Block.AtBottomOf(ContentView),
                Block.AtRightOf(ContentView),
                Block.AtLeftOf(ContentView),
            });
        }

        protected virtual void CreateBindings() {
        }

        protected class HeaderTextView : PaddedTextView {
            public HeaderTextView()
            {
                Initialize();
            }

            /// <summary>
            /// Called from the constructor, so an override runs before any subclass constructor
            /// body; BoldInfoTextView relies on this to swap the font.
            /// </summary>
            protected virtual void Initialize()
            {
                var styles = new AnnotatedTextStyles();
                TextColor = GMTheme.GMDarkBlue;
                Font = styles.BodyFontRegular(size: 15);
                Lines = 1;
                LineBreakMode = UILineBreakMode.TailTruncation;
                TranslatesAutoresizingMaskIntoConstraints = false;
            }
        }

        protected sealed class BoldInfoTextView : HeaderTextView
        {
            /// <summary>
            /// base.Initialize sets the colour, a size-15 font, one line and tail truncation; this
            /// override then replaces only the font, using BoldBodyFontMedium at size 19.
            /// </summary>
            protected sealed override void Initialize()
            {
                base.Initialize();
                var styles = new AnnotatedTextStyles();
                Font = styles.BoldBodyFontMedium(size: 19);
            }
        }
    }
}
