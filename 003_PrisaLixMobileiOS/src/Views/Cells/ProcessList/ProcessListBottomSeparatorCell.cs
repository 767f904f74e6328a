/*
 * Row cell that draws a line-coloured bar near the bottom of its content view. Only the handle
 * constructor exists, and it creates the view before adding the constraints that refer to it.
 */
using System;
using Foundation;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using MvvmCross.Platforms.Ios.Binding.Views;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.ProcessList
{
    public sealed class ProcessListBottomSeparatorCell : MvxTableViewCell
    {
        private UIView _bottomSeparator;

        public ProcessListBottomSeparatorCell(IntPtr handle) : base(handle)
        {
            CreateView();
            CreateConstraints();
        }

        private void CreateView()
        {
            _bottomSeparator = new UIView
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = GMTheme.LineColor,
            };
            ContentView.AddSubview(_bottomSeparator);
        }
        private void CreateConstraints()
        {
            // Unlike ProcessListSeparatorCell, no top constraint is added: the bar is placed by
            // its bottom edge, with -2 passed as the offset, and its height is capped at 3 points.
            ContentView.AddConstraints(new[]
            {
                _bottomSeparator.WithMaximumHeight(3.0f),
                _bottomSeparator.AtLeftOf(ContentView),
                _bottomSeparator.AtRightOf(ContentView),
                _bottomSeparator.AtBottomOf(ContentView, constant: -2),
            });
        }
    }
}
