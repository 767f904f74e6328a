/*
 * Shows a scrolling screen with an explanation of profile deletion and a single delete button.
 * CreateView fills one stack and adds it. CreateConstraints pins the stack to every edge.
 * CreateBindings sets the button's title and its command.
 */
using CoreGraphics;
using FFImageLoading;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class DeleteProfileViewController : PushedNavigationViewController<DeleteProfileViewModel>
    {
        private StackView _mainContentStack;
        private PaddedLabel _deleteInfoLabel;
        private PaddedButton _deleteButton;

        protected override sealed bool ScreenDisplaysLiveChatIcon => false;
        protected override sealed bool UseScrollViewForEntireView => true;

        protected override sealed void CreateView()
        {
            base.CreateView();
            // The explanation text comes from shared resources and is not bound.
            _deleteInfoLabel = new PaddedLabel()
            {
                Style = Style.BodyText,
                Text = CommonResources.DeleteProfileInfoText
            };

            // The button is given no text here; its title comes from DeleteProfileInfo in
            // CreateBindings. Its preferred height is 48.
            _deleteButton = new PaddedButton()
            {
                Style = Style.Button,
                PreferredHeight = 48
            };

            // There are 16 points between the text and the button, 24-point side and bottom
            // margins, and 16 points on top.
            _mainContentStack = new StackView()
            {
                Spacing = 16,
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(16, 24, 24, 24),
                Subviews = new UIView[] {
                    _deleteInfoLabel,
                    _deleteButton
                }
            };
            Add(_mainContentStack);

        }

        protected override sealed void CreateConstraints()
        {
            _mainContentStack.EdgesToSuperview();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<DeleteProfileViewController, DeleteProfileViewModel>();

            bindings.Bind(_deleteButton).For("Title").To(vm => vm.DeleteProfileInfo);
            // A tap runs DeleteProfileCommand.
            bindings.Bind(_deleteButton).To(vm => vm.DeleteProfileCommand);

            bindings.Apply();
        }
    }
}
