using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using PrisaLix.Mobile.iOS.UIKit;
using MvvmCross.Platforms.Ios.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Shows an account's name, number and vehicle badge, with an optional image on the right. It
    /// builds on BorderedMvxView.
    /// </summary>
    public sealed class AccountInfoView : BorderedMvxView
    {
        public readonly UILabel AccountNameLabel;
        public readonly UILabel AccountNumberLabel;
        public readonly UIImageView VehicleBadgeImage;
        public readonly UIImageView RightImageView;

        /// <summary>
        /// Two constraint sets for the right image: one used when it is shown, one when it is
        /// hidden.
        /// </summary>
        private List<FluentLayout> _constraintsWithNoRightImage;
        private List<FluentLayout> _constraintsWithRightImage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountInfoView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateConstraints()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRightImage()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideRightImage()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeRightImage(string imageName)
        {
        }

        /// <summary>
        /// Write-only. It takes the API Account model directly, not an MvvmCross view model.
        /// </summary>
        public Account ViewModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBindings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateView()
        {
        }
    }
}
