/*
 * Table cell for one Statement, shown as a 16-point statement icon followed by the statement date.
 * Both constructors run init, which loads the bundled icon and places both views on the content
 * view with plain NSLayoutConstraint calls. It then binds the date label through a converter that
 * uses the compact date format.
 */
using System;
using Foundation;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions;
using PrisaLix.Mobile.iOS.Views.Cells.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    [Register(nameof(StatementCell))]
    public sealed class StatementCell : MvxTableViewCell
    {
        private const int StatusIconSize = 16;

        public UILabel StatementDateLabel
        {
            get; private set;
        }

        public UIImageView StatementImageView
        {
            get; private set;
        }

        protected StatementCell(IntPtr handle) : base(handle)
        {
            init();
        }

        public StatementCell()
        {
            init();
        }

        private void init()
        {
            // UIImage.FromBundle returns null when the asset name is not found; the image view
            // then shows nothing but still takes its 16×16 space.
            StatementImageView = new UIImageView(UIImage.FromBundle("icons/statement"))
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };
            StatementDateLabel = new UILabel
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
            };
            // Both views switched off autoresizing translation above, so the explicit constraints
            // below are the only thing placing them.
            ContentView.AddSubviews(StatementImageView, StatementDateLabel);
            ContentView.AddConstraints(new[]
            {
                NSLayoutConstraint.Create(StatementImageView, NSLayoutAttribute.Left, NSLayoutRelation.Equal, ContentView, NSLayoutAttribute.Left, 1, 16),
                NSLayoutConstraint.Create(StatementImageView, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, ContentView, NSLayoutAttribute.CenterY, 1, 0),
                NSLayoutConstraint.Create(StatementImageView, NSLayoutAttribute.Width, NSLayoutRelation.Equal, StatusIconSize),
                NSLayoutConstraint.Create(StatementImageView, NSLayoutAttribute.Height, NSLayoutRelation.Equal, StatusIconSize),
                NSLayoutConstraint.Create(StatementDateLabel, NSLayoutAttribute.Left, NSLayoutRelation.Equal, StatementImageView, NSLayoutAttribute.Right, 1, 8),
                NSLayoutConstraint.Create(StatementDateLabel, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, ContentView, NSLayoutAttribute.CenterY, 1, 0),
            });
            CreateBindings();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<StatementCell, Statement>();

            bindingSet.Bind(StatementDateLabel)
                .For(v => v.Text)
                .To(vm => vm.StatementDate)
                .WithConversion(new UtcDateToTextConverter(), DateConstants.CompactDateFormat);

            bindingSet.Apply();
        }
    }
}
