/*
 * Lets the user pick how often autopay runs, from a header and three choice cards (monthly,
 * bi-weekly and weekly) in a vertical stack inside the scrolling area. CreateView builds the cards
 * with accessibility labels that include the next date each option would give. CreateConstraints
 * pins the stack to the scroll view. CreateBindings wires each card's click to
 * FrequencySelectedCommand with that card's frequency. The highlighted card follows the view
 * model: its SelectedFrequency flows into this controller's SelectedFrequency setter, which marks
 * one card and clears the others.
 */
using System;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
	public sealed class AutoPayFrequencyViewController : PushedNavigationViewController<Core.ViewModels.AutoPayFrequencyViewModel>
    {
        private StackView _contentStack;

        private PaddedLabel _headerLabel;

		private ChoiceItemView _monthlyCard;
		private ChoiceItemView _biWeeklyCard;
		private ChoiceItemView _weeklyCard;
		
		protected override bool ScreenDisplaysLiveChatIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}
		protected override bool UseScrollViewForEntireView
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => true;
		}

		private PaymentFrequencyType _selectedFrequency;
		
		/// <summary>
		/// Set-only target of the binding to the view model's SelectedFrequency. Each set stores
		/// the value and re-marks the cards, so it must not run before CreateView has built them,
		/// because UpdateSelected dereferences all three card fields.
		/// </summary>
		public PaymentFrequencyType SelectedFrequency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_selectedFrequency = value;
				UpdateSelected(_selectedFrequency);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSelected(PaymentFrequencyType value)
        {
	        // For each of the three known frequencies, exactly one card ends up selected. For any
	        // other value the switch changes nothing, so a card marked earlier stays marked.
	        // Example: Weekly selects _weeklyCard and clears the bi-weekly and monthly cards.
	        switch (value)
	        {
		        case PaymentFrequencyType.Weekly :
			        _weeklyCard.IsSelected = true;
			        _biWeeklyCard.IsSelected = false;
			        _monthlyCard.IsSelected = false;
			        break;
		        case PaymentFrequencyType.BiWeekly :
			        _weeklyCard.IsSelected = false;
			        _biWeeklyCard.IsSelected = true;
			        _monthlyCard.IsSelected = false;
			        break;
		        case PaymentFrequencyType.Monthly :
			        _weeklyCard.IsSelected = false;
			        _biWeeklyCard.IsSelected = false;
			        _monthlyCard.IsSelected = true;
			        break;
		        default :
			        break;
	        }
        }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateView()
        {
            base.CreateView();
            _headerLabel = new PaddedLabel(35, Sizes.Padding)
            {
                Text = Strings.txtSelectFrequency,
                CanWrapLines = true,
                AccessibilityTraits = UIAccessibilityTrait.Header
            };

			// The three preview dates are computed once, here, while the view is built, starting
			// from today's date.
			var today = DateTime.Today;
            var weeklyValue = ApiService.Instance.GetWeeklyDateFormat(paymentFrequencyType: PaymentFrequencyType.Weekly);
            var biWeeklyValue = ApiService.Instance.GetBiWeeklyDateFormat(DateTime.Today, PaymentFrequencyType.BiWeekly);
            var monthlyValue = ApiService.Instance.GetMonthlyDate(today);
            
            // TalkBackString builds each accessibility label from the option's computed date plus
            // its title and subtitle. The cards themselves are constructed with only the title and
            // subtitle, so only VoiceOver users hear the date.
            var weeklyTitle = TalkBackString(weeklyValue,
							           	Strings.weeklyTitle,
							           	Strings.weeklySubtitle);
            var biWeeklyTitle = TalkBackString(biWeeklyValue,
							              	Strings.biWeeklyTitle,
							              	Strings.biWeeklySubtitle);
            var monthlyTitle = TalkBackString(monthlyValue,
							             	Strings.monthlyTitle,
							             	Strings.monthlySubtitle);
            
            _monthlyCard = new ChoiceItemView(Strings.monthlyTitle, Strings.monthlySubtitle)
            {
                IconImage = UIImage.FromBundle("ic_Calendar"),
                AccessibilityLabel = monthlyTitle
            };

            _biWeeklyCard = new ChoiceItemView(Strings.biWeeklyTitle, Strings.biWeeklySubtitle)
            {
                IconImage = UIImage.FromBundle("ic_Calendar"),
                AccessibilityLabel = biWeeklyTitle
            };

            _weeklyCard = new ChoiceItemView(Strings.weeklyTitle, Strings.weeklySubtitle)
            {
                IconImage = UIImage.FromBundle("ic_Calendar"),
                AccessibilityLabel = weeklyTitle
            };
            
            _contentStack = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Distribution = UIStackViewDistribution.EqualSpacing,
                LayoutMargins= new UIEdgeInsets(Sizes.Padding, Sizes.Padding, 0, Sizes.Padding),
            };

            // Arrangement order is the on-screen and VoiceOver reading order: header first, then
            // monthly, bi-weekly and weekly.
            _contentStack.AddArrangedSubviews
            (
                _headerLabel,
                _monthlyCard,
                _biWeeklyCard,
                _weeklyCard
            );
            
            Add(_contentStack);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateConstraints()
		{
			// Base constraints come first. The content stack is then pinned on all four sides of
			// the scroll view, so the stack's height sets how far the screen scrolls.
			SetBaseConstraints();

			View.AddConstraints
			(
				_contentStack.AtTopOf(KeyboardFriendlyScrollView),
				_contentStack.AtLeadingOf(KeyboardFriendlyScrollView),
				_contentStack.AtTrailingOf(KeyboardFriendlyScrollView),
				_contentStack.AtBottomOf(KeyboardFriendlyScrollView)
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateBindings()
		{
			AccessibilityIdentifier = Core.Resources.UiTest.AutoPayFrequencyViewList;

			var set = this.CreateBindingSet<AutoPayFrequencyViewController, Core.ViewModels.AutoPayFrequencyViewModel>();
            
			// Each card sends its own frequency as the command parameter. A tap changes no card's
			// look by itself; the highlight moves only when the view model's SelectedFrequency
			// changes and the binding calls the setter.
			set.Bind(_monthlyCard).For(v => v.ClickCommand)
               .To(vm => vm.FrequencySelectedCommand)
               .CommandParameter(PaymentFrequencyType.Monthly);
			set.Bind(_biWeeklyCard).For(v => v.ClickCommand)
               .To(vm => vm.FrequencySelectedCommand)
               .CommandParameter(PaymentFrequencyType.BiWeekly);
			set.Bind(_weeklyCard).For(v => v.ClickCommand)
               .To(vm => vm.FrequencySelectedCommand)
               .CommandParameter(PaymentFrequencyType.Weekly);

			set.Bind(this)
               .For(nameof(SelectedFrequency))
               .To(vm => vm.SelectedFrequency);

			set.Apply();
		}
    }
}
