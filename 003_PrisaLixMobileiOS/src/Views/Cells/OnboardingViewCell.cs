/*
 * Builds the cell's two labels, centers them with fluent constraints, and binds their text to an
 * ICarouselCardView data context.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.iOS.Bindings;
using PrisaLix.Mobile.iOS.Views.Custom;
using Cirrious.FluentLayouts.Touch;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding.Views;
using PrisaLix.Mobile.Core.Interfaces;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    /// <summary>
    /// One onboarding page: its title over its description.
    /// </summary>
    public sealed class OnboardingViewCell : CollectionViewCell
    {
        private MvxLabel _titleLabel;
        private MvxLabel _descriptionLabel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateView()
        {
            // Lines = 0 lets the text wrap to as many lines as it needs. The title uses a 20 point
            // medium font and the description a 15 point light one.
            _titleLabel = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoMedium, 20);
            _descriptionLabel = new MvxLabel
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Center,
                AccessibilityLabel = "MustContrast"
            }.WithFont(Application.Font.RobotoLight, 15);
            ContentView.AddSubviews(_titleLabel, _descriptionLabel);
            // Turning off autoresizing-mask translation lets the constraints below place the
            // labels.
            ContentView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateConstraints()
        {
            // Both labels take 80% of the content width and share its center line. The title sits
            // 15 points from the top and the description 15 points below it; a 300 point wide cell
            // gives 240 point labels with 30 points on each side.
            ContentView.AddConstraints(
                _titleLabel.AtTopOf(ContentView, 15f),
                _titleLabel.WithRelativeWidth(ContentView, 0.8f),
                _titleLabel.WithSameCenterX(ContentView),
                _descriptionLabel.Below(_titleLabel, 15f),
                _descriptionLabel.WithRelativeWidth(ContentView, 0.8f),
                _descriptionLabel.WithSameCenterX(ContentView));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void CreateBindings()
        {
            // Corners are rounded at once with the theme radius, outside the delayed binding.
            ContentView.Layer.CornerRadius = Theme.Shared.CornerRadius;
            // The page comes with the data context, after the cell is made.
            this.DelayBind(() =>
            {
                var bindingSet = this.CreateBindingSet<OnboardingViewCell, ICarouselCardView>();
                bindingSet.Bind(_titleLabel).To(card => card.Title);
                bindingSet.Bind(_descriptionLabel).To(card => card.Description);
                bindingSet.Apply();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static OnboardingViewCell()
        {
            //We need to do this to bypass a bug in the iOS11 mono runtime.
            if (!FrameworkIsSupported)
            {
                AssemblyResolver.Resolve();
            }
        }
    }
}
