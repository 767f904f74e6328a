/*
 * Defines the dashboard carousel card cells. DashboardAccountStateCollectionViewCell holds the
 * shared layout and bindings, and the sealed state cells add nothing except a distinct type. The
 * shared cell puts a background image under a vertical stack of three blocks: a title block, a
 * past-due block and a payments block. These are bound to a DashboardCarouselCardViewModel.
 * Setting ViewModel assigns the data context and reruns UpdateConstraints, which fixes the image
 * height by screen size and then calls CreateConstraints. CreateView, CreateConstraints and
 * CreateBindings are virtual, which lets PastDueCollectionViewCell replace the layout.
 */
using FFImageLoading.Cross;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Cards;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.iOS.Sources;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Plugin.Color.Platforms.Ios;
using MvvmCross.Converters;
using UIKit;
using PrisaLix.Mobile.Core.Converters;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    /// <summary>
    /// Common base type for the carousel cells; it adds nothing to MvxCollectionViewCell.
    /// </summary>
    public abstract class DashboardCarouselCollectionViewCell : MvvmCross.Platforms.Ios.Binding.Views.MvxCollectionViewCell
    {
        static DashboardCarouselCollectionViewCell()
        {
        }
    }
    /// <summary>
    /// Like the other sealed state cells in this file, it only inherits the shared layout and
    /// bindings.
    /// </summary>
    public sealed class GoodStandingCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static GoodStandingCollectionViewCell()
        {
        }
    }
    public sealed class AutosuiteLeaseCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static AutosuiteLeaseCollectionViewCell()
        {
        }
    }
    public sealed class BankruptcyCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static BankruptcyCollectionViewCell()
        {
        }
    }
    public sealed class ClosedCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static ClosedCollectionViewCell()
        {
        }
    }
    public sealed class FiservLeaseCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static FiservLeaseCollectionViewCell()
        {
        }
    }
    public sealed class ChargeOffCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static ChargeOffCollectionViewCell()
        {
        }
    }
    public abstract partial class DashboardAccountStateCollectionViewCell : DashboardCarouselCollectionViewCell
    {
        /// <summary>
        /// The property is write-only. It sets the DataContext that the bindings read, then calls
        /// UpdateConstraints so the image height is laid out again.
        /// </summary>
        public DashboardCarouselCardViewModel ViewModel
        {
            set { DataContext = value; UpdateConstraints(); }
        }

        /// <summary>
        /// CreateView assigns the members that CreateConstraints and CreateBindings use, so it has
        /// to run before either of them.
        /// </summary>
        protected virtual void CreateView()
        {
            BackgroundImage = new FFCachedImageView();
            StackView = new ForceTouchUIStackView { Axis = UILayoutConstraintAxis.Vertical, Spacing = 15f, Distribution = UIStackViewDistribution.EqualSpacing };
            // TitleView and pastDateView are locals; only their subviews are kept as members of
            // the cell.
            var TitleView = new UIView();
            var pastDateView = new UIView();
            Name = new MvxLabel { TextAlignment = UITextAlignment.Left, TextColor = Colors.White, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoMedium, 17);
            Identifier = new MvxLabel { TextAlignment = UITextAlignment.Left, TextColor = Colors.White, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoLight, 15f);
            LastPaymentStatus = new MvxLabel { TextAlignment = UITextAlignment.Left, Lines = 0, TextColor = Colors.White, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoLight, 15);
            PastDueAmount = new MvxLabel { TextAlignment = UITextAlignment.Left, TextColor = Colors.Gold, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoLight, 15);
            TextPaymentsPendingDescription = new MvxLabel { TextAlignment = UITextAlignment.Left, TextColor = Colors.White, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoMedium, 15);
            TextPaymentsPending = new MvxLabel { TextAlignment = UITextAlignment.Left, Lines = 0, TextColor = Colors.White, AccessibilityLabel = "MustContrast" }.WithFont(Application.Font.RobotoMedium, 15);
            // A white backing at 20% alpha sets the payments block apart from the image behind it.
            PaymentsPendingView = new UIView(); PaymentsPendingView.BackgroundColor = Colors.White.ColorWithAlpha(0.2f);
            var pastDueLabel = new UILabel { TranslatesAutoresizingMaskIntoConstraints = false, Font = Application.Font.RobotoLight.WithSize(15), LineBreakMode = UILineBreakMode.WordWrap, AdjustsFontSizeToFitWidth = true, MinimumFontSize = Application.MinFontSize, TextColor = Colors.Gold };
            // Its text is the fixed DueSinceTitle string and is not bound.
            var pastDueSinceLabel = new UILabel{ TranslatesAutoresizingMaskIntoConstraints = false, Font = Application.Font.RobotoLight.WithSize(15), LineBreakMode = UILineBreakMode.WordWrap, AdjustsFontSizeToFitWidth = true, MinimumFontSize = Application.MinFontSize, TextColor = Colors.Gold, Text = Strings.DueSinceTitle };

            DueImageView = new FFCachedImageView();

            // Arranged order sets the vertical order: title, past-due block, then payments block.
            // With EqualSpacing, the gaps between blocks are equal and at least 15 points.
            ContentView.AddSubviews(BackgroundImage, StackView);
            StackView.AddArrangedSubview(TitleView);
            StackView.AddArrangedSubview(pastDateView);
            StackView.AddArrangedSubview(PaymentsPendingView);
            TitleView.AddSubviews(Name, Identifier);
            pastDateView.AddSubviews(pastDueLabel, pastDueSinceLabel, DueImageView);
            PaymentsPendingView.AddSubviews(TextPaymentsPendingDescription, TextPaymentsPending, LastPaymentStatus, PastDueAmount);

            // Autoresizing-mask constraints are turned off on each container's direct subviews so
            // that the fluent constraints take effect; the stack view manages its own arranged
            // subviews.
            ContentView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            TitleView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            pastDateView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            PaymentsPendingView.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();

            FontTools.FontSizeToFit(Name, Application.MinFontSize, Application.MaxFontSize, ContentView);

            // Name has a fixed height of 30 points and Identifier sits 1 point below it and closes
            // the block, so the block is 31 points plus Identifier's height.
            TitleView.AddConstraints(
                Name.AtTopOf(TitleView),
                Name.AtLeftOf(TitleView),
                Name.AtRightOf(TitleView),
                Name.Height().EqualTo(30),
                Identifier.Below(Name, 1f),
                Identifier.WithSameLeft(Name),
                Identifier.WithSameRight(Name),
                Identifier.AtBottomOf(TitleView));

            // DueImageView is only centred on pastDueLabel and placed 25 points to its right, with
            // no width or height, so its size comes from its image.
            pastDateView.AddConstraints(
                pastDueLabel.AtTopOf(pastDateView),
                pastDueLabel.AtLeftOf(pastDateView),
                DueImageView.WithSameCenterY(pastDueLabel),
                DueImageView.ToRightOf(pastDueLabel, 25f),
                pastDueSinceLabel.Below(pastDueLabel, 15f),
                pastDueSinceLabel.WithSameLeft(pastDueLabel),
                pastDueSinceLabel.AtBottomOf(pastDateView));

            // The four labels stack with 10-point gaps and 15-point side insets, in this order:
            // status, past-due amount, balance label, balance.
            PaymentsPendingView.AddConstraints(
                LastPaymentStatus.AtTopOf(PaymentsPendingView, 10f),
                LastPaymentStatus.AtLeftOf(PaymentsPendingView, 15f),
                LastPaymentStatus.AtRightOf(PaymentsPendingView, 15f),
                PastDueAmount.Below(LastPaymentStatus, 10f),
                PastDueAmount.WithSameLeft(LastPaymentStatus),
                PastDueAmount.WithSameRight(LastPaymentStatus),
                TextPaymentsPendingDescription.Below(PastDueAmount, 10f),
                TextPaymentsPendingDescription.WithSameLeft(LastPaymentStatus),
                TextPaymentsPendingDescription.WithSameRight(LastPaymentStatus),
                TextPaymentsPending.Below(TextPaymentsPendingDescription, 10f),
                TextPaymentsPending.WithSameLeft(LastPaymentStatus),
                TextPaymentsPending.WithSameRight(LastPaymentStatus),
                TextPaymentsPending.AtBottomOf(PaymentsPendingView, 10f));
        }

        /// <summary>
        /// Pins the image's top and sides and starts the stack 50 points below the content top. The
        /// image's bottom is set in UpdateConstraints.
        /// </summary>
        protected virtual void CreateConstraints()
        {
            ContentView.AddConstraints(
                BackgroundImage.AtTopOf(ContentView),
                BackgroundImage.AtLeftOf(ContentView),
                BackgroundImage.AtRightOf(ContentView),
                StackView.AtTopOf(ContentView, 50f),
                StackView.AtLeftOf(ContentView),
                StackView.AtRightOf(ContentView));
        }
        public sealed override void UpdateConstraints()
        {
            UIView BackgroundImage1 = BackgroundImage;
            CoreGraphics.CGRect rect = UIScreen.MainScreen.Bounds;
            // Screens at least 800 points tall give a 285-point image and shorter screens give 225
            // points; a screen 844 points high gives 285, and one 667 points high gives 225.
            int isiphone = (!(rect.Height < 800)) ? 1 : 0;
            ContentView.AddConstraints(isiphone == 1 ? BackgroundImage1.Bottom().EqualTo().TopOf(ContentView).Plus(285f)
                : BackgroundImage1.Bottom().EqualTo().TopOf(ContentView).Plus(225f));
            // CreateConstraints runs on each update after the height constraint is added, and the
            // base call comes last.
            CreateConstraints();
            base.UpdateConstraints();
        }

        protected virtual void CreateBindings()
        {
            // DelayBind defers the binding set until a data context is present, so this can run
            // before ViewModel is set.
            this.DelayBind(() =>
            {
                var bindingSet = this.CreateBindingSet<DashboardAccountStateCollectionViewCell, DashboardCarouselCardViewModel>();
                // ReSharper disable once PossibleNullReferenceException
                bindingSet.Bind(BackgroundImage).For(image => image.ImagePath).To(itemModel => itemModel.VehicleInformation.Picture);
                // ErrorPath gives the image a fallback to show when the vehicle picture fails to
                // load.
                bindingSet.Bind(BackgroundImage).For(image => image.ErrorPath).To(itemModel => itemModel.BackgroundImageFallback);
                bindingSet.Bind(Name).To(itemModel => itemModel.VehicleInformation.DisplayTitle);
                bindingSet.Bind(Identifier).To(itemModel => itemModel.VehicleInformation.Vin);
                bindingSet.Bind(LastPaymentStatus).To(vm => vm.LastPaymentDateText);
                bindingSet.Bind(PastDueAmount).To(vm => vm.PastDueAmount);
                bindingSet.Bind(TextPaymentsPendingDescription).To(vm => vm.RemainingBalanceLabel);
                bindingSet.Bind(TextPaymentsPending).To(vm => vm.RemainingBalance);
                // The Hidden flag of the payments block follows CanMakePayment through the
                // converter.
                bindingSet.Bind(PaymentsPendingView).For(hidden => hidden.Hidden).To(itemModel => itemModel.CanMakePayment)
                    .WithConversion(new InvertedBoolToVisiblityValueConverter());
                bindingSet.Bind(DueImageView).For(image => image.ImagePath).To(vm => vm.Icon);
                bindingSet.Apply();
            });
        }

        private void PreventVerticalStretch(UIView view)
        {
            view.SetContentCompressionResistancePriority((float)UILayoutPriority.DefaultHigh + 10, UILayoutConstraintAxis.Vertical);
            view.SetContentHuggingPriority((float)UILayoutPriority.DefaultHigh + 10, UILayoutConstraintAxis.Vertical);
        }

        static DashboardAccountStateCollectionViewCell()
        {
        }
    }
    public sealed class AutosuiteRetailCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static AutosuiteRetailCollectionViewCell()
        {
        }
    }
    public sealed class PaidInFullCollectionViewCell : DashboardAccountStateCollectionViewCell
    {
        static PaidInFullCollectionViewCell()
        {
        }
    }
    /// <summary>
    /// Derives from PastDueCollectionViewCell, so it takes the past-due layout instead of the
    /// shared one.
    /// </summary>
    public sealed class PastDueAutosuiteLeaseCollectionViewCell : PastDueCollectionViewCell
    {
        static PastDueAutosuiteLeaseCollectionViewCell()
        {
        }
    }
}
