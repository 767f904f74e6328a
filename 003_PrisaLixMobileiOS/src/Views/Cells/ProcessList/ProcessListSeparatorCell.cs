/*
 * Row cell that draws a line-coloured bar in its content view. Only the handle constructor exists,
 * and it creates the view before the constraints that reference it.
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
    public sealed class ProcessListSeparatorCell : MvxTableViewCell
    {
        private UIView _tableSeparator;

        public ProcessListSeparatorCell(IntPtr handle) : base(handle)
        {
            CreateView();
            CreateConstraints();
        }

        private void CreateView()
        {
            _tableSeparator = new UIView
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = GMTheme.LineColor,
            };
            ContentView.AddSubview(_tableSeparator);
        }
        private void CreateConstraints()
        {
            // Unlike ProcessListBottomSeparatorCell, the bar is tied to both the top and the
            // bottom (bottom offset -2), so the cell sets its height, with a cap of 3 points.
            ContentView.AddConstraints(new[]
            {
                _tableSeparator.WithMaximumHeight(3.0f),
                _tableSeparator.AtTopOf(ContentView),
                _tableSeparator.AtLeftOf(ContentView),
                _tableSeparator.AtRightOf(ContentView),
                _tableSeparator.AtBottomOf(ContentView, constant: -2),
            });
        }
    }
}
