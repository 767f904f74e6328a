/*
 * Section header for a group of payment methods: two separator lines, a centred title and an
 * add-new button in a row, stacked vertically. Both constructors run init, which builds the views
 * and then constrains the stack. The ViewModel setter stores the group as DataContext and hides or
 * shows the title's and the button's containers by IsDebitGroup. Tapping the button raises
 * MainActionSelected with the current group, as ICellWithActions asks. When the header is detached
 * it calls RemoveLinks before the base removal.
 */
using MvvmCross.Platforms.Ios.Binding.Views;
using Foundation;
using UIKit;
using CoreGraphics;
using MvvmCross.Base;
using System;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Constants;
using System.Collections.Generic;
using PrisaLix.Mobile.iOS.Utilities;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Utilities.DownloadableTextResources;
using PrisaLix.Mobile.iOS.Utilities.FontAwesome;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.Api.Models.Response;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class PaymentMethodsTableHeaderView : MvxTableViewHeaderFooterView, ICellWithActions<PaymentMethodListGroup>
    {
        public static readonly NSString Key = new NSString("PaymentMethodsTableHeaderView");
        public static readonly Type ClassType = typeof(PaymentMethodsTableHeaderView);

        private UIStackView _contentStack;

        private UIView _topSeparatorLine1;
        private BorderedView _topSeparatorLine2;
        private UILabel _myBankAccountsLabel;
        private UIButton _addNewButton;

        public PaymentMethodListGroup ViewModel
        {
            set
            {
                // DataContext is set first so that OnActionClicked sees the new group. A null
                // value throws as soon as IsDebitGroup is read on the next line.
                DataContext = value;
                (_myBankAccountsLabel.NextResponder as UIView).Hidden = value.IsDebitGroup is false;
                (_addNewButton.NextResponder as UIView).Hidden = value.IsDebitGroup is false;
            }
        }

        public bool IsDebitGroup
        {
            // Same visibility switch as the ViewModel setter, but DataContext is left alone. The
            // button's container is cast to StackView here, so it has to be one, or the cast gives
            // null and the assignment throws.
            set
            {
                (_myBankAccountsLabel.NextResponder as UIView).Hidden = !value;
                (_addNewButton.NextResponder as StackView).Hidden = !value;
            }
        }

        public event EventHandler<PaymentMethodListGroup> MainActionSelected;

        public PaymentMethodsTableHeaderView(IntPtr handle) : base(handle)
        {
            init();
        }

        public PaymentMethodsTableHeaderView()
        {
            init();
        }

        private void init()
        {
            CreateView();
            CreateConstraints();
        }

        private void CreateView()
        {
            _topSeparatorLine1 = new UIView();
            _topSeparatorLine2 = new BorderedView();
            _myBankAccountsLabel = new UILabel
            {
                Text = LanguageConstants.PaymentMethods.MyBankAccount,
                Font = BaseFonts.H1,
                TextAlignment = UITextAlignment.Center,
                TextColor = BaseColors.PrimaryOnDark
            };

            _addNewButton = new UIButton
            {
                TranslatesAutoresizingMaskIntoConstraints = true,
                Font = BaseFonts.Button,
            };
            // The FontAwesome plus glyph is turned into an image in the same red as the button
            // title.
            var buttonImage = UIImageHelper
                .GetProcessedImageFrom(BaseConstantsFontAwesome.FaPlus, new UIColor(BaseColors.LornerenRed.CGColor), 20);
            _addNewButton.SetImage(buttonImage, UIControlState.Normal);
            // Left content alignment keeps the icon and the title at the button's leading edge.
            _addNewButton.ContentHorizontalAlignment = UIControlContentHorizontalAlignment.Left;
            _addNewButton.SetTitleColor(BaseColors.LornerenRed, UIControlState.Normal);
            _addNewButton.SetTitle(PaymentMethodConstants.ResourceKeys.StaticAddNew, UIControlState.Normal);
            _addNewButton.TouchUpInside += OnActionClicked;
            // The DingbatSpace label comes before the button in its StackView, which offsets the
            // button inside the row.
            var stackView = new StackView(new List<UIView>
                {
                    new UILabel{Text = LanguageConstants.DingbatSpace}, 
                    _addNewButton
                });
            
            // Order from the top: first line, second line, title, button row. FillProportionally
            // splits the height by each child's natural height, and Center alignment lets each
            // child keep its own width.
            _contentStack = new UIStackView(new UIView[]{_topSeparatorLine1, _topSeparatorLine2, _myBankAccountsLabel, stackView})
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.FillProportionally,
                Alignment = UIStackViewAlignment.Center,
            };
            AddSubview(_contentStack);
        }

        private void CreateConstraints()
        {
            var cStack = _contentStack.Constrain(this);
            AddConstraints(cStack);

            _topSeparatorLine1.AutoresizingMask = UIViewAutoresizing.FlexibleWidth;
            _topSeparatorLine1.BackgroundColor = BaseColors.LightestGray;

            _topSeparatorLine2.Flags = BorderedViewFlags.None;
            _topSeparatorLine2.AutoresizingMask = UIViewAutoresizing.FlexibleWidth;
            _topSeparatorLine2.BackgroundColor = BaseColors.LightedGray;

            // Required vertical hugging stops the title from growing taller than its text when the
            // stack hands out extra height.
            _myBankAccountsLabel.SetContentHuggingPriority((int)UILayoutPriority.Required, UILayoutConstraintAxis.Vertical);
            _addNewButton.ResizeToFit();
        }

        private void CreateBindings()
        {
            var bindingSet = this.CreateBindingSet<PaymentMethodsTableHeaderView, PaymentMethodListGroup>();

            // FromMethodTypeToBooleanConverter turns IsDebitGroup into the Hidden value for the
            // title and for the button's container.
            bindingSet.Bind(_myBankAccountsLabel)
                .For(v => v.Hidden)
                .To(vm => vm.IsDebitGroup)
                .WithConversion<FromMethodTypeToBooleanConverter>();

            bindingSet.Bind(_addNewButton.NextResponder as StackView)
                .For(v => v.Hidden)
                .To(vm => vm.IsDebitGroup)
                .WithConversion<FromMethodTypeToBooleanConverter>();

            bindingSet.Apply();
        }

        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            // Links are removed only when the new superview is null, that is, when the header is
            // leaving the hierarchy.
            if (newsuper == null)
                RemoveLinks();
        }

        public sealed override void RemoveFromSuperview()
        {
            // RemoveLinks runs before the base call, while the header is still attached.
            RemoveLinks();
            base.RemoveFromSuperview();
        }

        private void OnActionClicked(object sender, EventArgs e)
        {
            // The cast gives null when DataContext is not a PaymentMethodListGroup, and handlers
            // then receive null.
            MainActionSelected?.Invoke(this, DataContext as PaymentMethodListGroup);
        }
    }
}
