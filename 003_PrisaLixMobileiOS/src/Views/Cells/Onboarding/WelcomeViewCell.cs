/*
 * Builds an onboarding page cell with a background image, an icon and a centred multi-line
 * message, all bound to a WelcomePageItem. It fills the layout hooks of CollectionViewCell.
 * CreateView makes the three views, CreateConstraints positions them, and CreateBindings binds
 * them once a data context is set. CreateView has to run first, since the other two use the views
 * it creates.
 */
using Cirrious.FluentLayouts.Touch;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Plugin.Color.Platforms.Ios;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Onboarding
{
    public sealed partial class WelcomeViewCell : CollectionViewCell
    {
        protected sealed override void CreateConstraints()
        {
            // The background is centred and as tall as the content, with no width constraint, so
            // its width comes from the image view itself.
            ContentView.AddConstraints(
                BackgroundImage.WithSameCenterX(ContentView),
                BackgroundImage.WithSameCenterY(ContentView),
                BackgroundImage.WithSameHeight(ContentView),
                Image.WithSameTop(ContentView),
                Image.WithSameCenterX(ContentView),
                Image.Height().EqualTo(190).SetPriority(UILayoutPriority.DefaultHigh),
                Image.Width().EqualTo(193).SetPriority(UILayoutPriority.DefaultHigh),
                Label.Below(Image, 15f),
                Label.WithRelativeWidth(ContentView, 0.7f),
                Label.WithSameCenterX(ContentView));
        }

        protected sealed override void CreateBindings()
        {
            // DelayBind defers this binding set until the cell's data context is set.
            this.DelayBind(() =>
            {
                var bindingSet = this.CreateBindingSet<WelcomeViewCell, WelcomePageItem>();
                // ReSharper disable once PossibleNullReferenceException
                bindingSet.Bind(BackgroundImage).To(itemModel => itemModel.BackgroundImage);
                bindingSet.Bind(Image).To(itemModel => itemModel.Icon);
                bindingSet.Bind(Label).To(itemModel => itemModel.Message);
                bindingSet.Apply();
            });
        }

        protected sealed override void CreateView()
        {
            BackgroundImage = new MvxImageView();
            // Zero lines lets the message wrap onto as many lines as it needs.
            Label = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoMedium, 20);
            Image = new MvxImageView();
            ContentView.AddSubviews(BackgroundImage, Image, Label);
            ContentView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
        }

        static WelcomeViewCell()
        {
        }
    }
}
