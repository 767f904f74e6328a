/*
 * Backs the amount-to-pay screen, where the user picks the next due, past due, total due or
 * another amount, or a principal-only payment. Selection commands record the choice in
 * PaymentAmountSelection and run a handler that copies the matching preset into the payment field,
 * ValidatableToPay, and reports analytics. The principal-only and additional-principal amounts get
 * minimum and maximum rules the first time either amount changes. Those rules are checked again on
 * every edit of the cents payment field. PaymentBreakdown is rebuilt from the current due, the
 * past due and the chosen amount whenever the principal change handler runs.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using static PrisaLix.Mobile.Core.Utilities.StringUtility;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.ViewModels;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class AmountToPayViewModel : BasePaymentAmountViewModel<AmountToPayParameter>
    {
        #region Fields

        /// <summary>
        /// Static, so one value is shared by every instance of this view model.
        /// </summary>
        private static AnalyticsFlow? _analyticsFlow;
        private AnalyticsState? _analyticsState;
        private IPaymentAmount _currentAmountDue;
        private decimal? _maxPrincipalAmount;
        private IPaymentAmount _pastAmountDue;
        private IPaymentBreakdown _paymentBreakdown;
        private IPaymentAmount _principalAdditionalAmount;
        private AmountToPaySelection? _principalAmountSelection;
        private IPaymentAmount _principalOnlyAmount;
        private IPaymentAmount _totalAmountDue;

        #endregion Fields

        #region Properties

        public IPaymentAmount CurrentAmountDue
        {
            get => _currentAmountDue;
            set
            {
                // Stored without a change notification; the new amount goes through
                // FilterIncomingValue instead. Past due and total due follow the same pattern.
                if (SetProperty(ref _currentAmountDue, value, raisePropertyChanged: false))
                {
                    FilterIncomingValue(value);
                }
            }
        }

        public IPaymentAmount PastAmountDue
        {
            get => _pastAmountDue;
            set
            {
                if (SetProperty(ref _pastAmountDue, value, raisePropertyChanged: false))
                {
                    FilterIncomingValue(value);
                }
            }
        }

        public IPaymentAmount TotalAmountDue
        {
            get => _totalAmountDue;
            set
            {
                if (SetProperty(ref _totalAmountDue, value, raisePropertyChanged: false))
                {
                    FilterIncomingValue(value);
                }
            }
        }

        public IPaymentAmount PrincipalOnlyAmount
        {
            get => _principalOnlyAmount;
            set => SetProperty(ref _principalOnlyAmount, value);
        }

        public IPaymentAmount PrincipalAdditionalAmount
        {
            get => _principalAdditionalAmount;
            set => SetProperty(ref _principalAdditionalAmount, value);
        }

        public bool IsPastAmountDueSelected => PaymentAmountSelection == AmountToPaySelection.PastDueAmount;

        public bool IsTotalAmountDueSelected => PaymentAmountSelection == AmountToPaySelection.TotalDueAmount;

        /// <summary>
        /// The additional-principal amount is shown only when a current due amount was mapped.
        /// </summary>
        public bool DisplayAdditionalPrincipalAmount => _currentAmountDue != null;

        public bool ShowPrincipalPayments { get; private set; }

        public bool ShowPrincipalOnlyPayments { get; private set; }

        public bool ShowPrincipalAdditionalPayments { get; private set; }

        #endregion Properties

        #region Payment Amount Breakdown

        public IPaymentBreakdown PaymentBreakdown
        {
            get => _paymentBreakdown;
            set => SetProperty(ref _paymentBreakdown, value);
        }

        public AmountToPaySelection? PrincipalAmountSelection
        {
            get => _principalAmountSelection;
            set => SetProperty(ref _principalAmountSelection, value);
        }

        #endregion Payment Amount Breakdown

        public override bool IsConfirmAmountButtonEnabled
        {
            get
            {
                // && binds tighter than ||, so the parse check applies only to OtherAmount. The
                // three preset choices are always enabled, and any other selection, such as
                // principal-only, is not. For example, OtherAmount with text that won't parse
                // gives false.
                return PaymentAmountSelection == AmountToPaySelection.NextDueAmount
                    || PaymentAmountSelection == AmountToPaySelection.PastDueAmount
                    || PaymentAmountSelection == AmountToPaySelection.TotalDueAmount
                    || PaymentAmountSelection == AmountToPaySelection.OtherAmount
                        && (TryParseToDecimalPaymentAmount(out _));
            }
        }

        protected override string TitleLocalizationResource => LocalizationResourceKeys.AmountToPayTitleCaption;

        #region Lifecycle methods

        public override void SendAnalytics()
        {
            // Other amount reports its own state with the typed amount and its currency code.
            // Every other selection reports the option state with only the selection name.
            AnalyticsState analyticsState = PaymentAmountSelection == AmountToPaySelection.OtherAmount ? AnalyticsState.AmountToPayOtherOption : AnalyticsState.AmountToPayOption;
            var widgets = new Dictionary<string, string>();
            switch (analyticsState)
            {
                case AnalyticsState.AmountToPayOption:
                    widgets.Add(AnalyticsWidgetIds.Values.PaymentType, PaymentAmountSelection.ToString());
                    AnalyticsService.SendAnalyticsForPage(analyticsState, nameof(AmountToPayViewModel), widgets: widgets);
                    break;
                case AnalyticsState.AmountToPayOtherOption:
                    widgets.Add(AnalyticsWidgetIds.Values.PaymentType, PaymentAmountSelection.ToString());
                    widgets.Add(AnalyticsWidgetIds.Values.PaymentAmount, PaymentAmount.ToAmountWithCurrencyCode());
                    AnalyticsService.SendAnalyticsForPage(analyticsState, nameof(AmountToPayViewModel), widgets: widgets);
                    break;
                default:
                    AnalyticsService.SendAnalyticsForPage(analyticsState, nameof(AmountToPayViewModel), widgets: widgets);
                    break;
            }
       }

        public override void Prepare(AmountToPayParameter parameter)
        {
            // Values are mapped first because the rules and the handlers below read them.
            MapParameterValues(parameter);

			AnalyticsService.StartAnalyticsJourneyForPage(AnalyticsState.AmountToPayOption);

			//Add validations
			ConfigurePaymentValidationRules();

            SetOtherValueForStartingValidations();
            // Both change handlers run once with null arguments, so the selection state and
            // breakdown are computed before any user edit.
            PaymentAmountOnAmountDidChange(null, null);
            PrincipalAmountOnAmountDidChange(null, null);
        }

        #endregion Lifecycle methods

        #region Event Handlers

        private void PrincipalAmountOnAmountDidChange(object sender, EventArgs e)
        {
            // The final call rebuilds the breakdown with the parsed amount whenever that amount is
            // not null, replacing the one the selection handler just built.
            TryParseToDecimalPrincipalAmount(out var amount);
            PaymentAmountSelectionChangedForPrincipalAmount();
            UpdatePaymentBreakdown(amount);
        }

        protected override void PaymentAmountSelectionChanged()
        {
            // Only the four preset choices have handlers here; principal-only and any other value
            // do nothing.
            switch (PaymentAmountSelection)
            {
                case AmountToPaySelection.NextDueAmount:
                    CurrentAmountDueSelected();
                    break;

                case AmountToPaySelection.PastDueAmount:
                    PastAmountDueSelected();
                    break;

                case AmountToPaySelection.TotalDueAmount:
                    TotalAmountDueSelected();
                    break;

                case AmountToPaySelection.OtherAmount:
                    OtherAmountSelected();
                    break;

                default:
                    break;
            }
        }

        private void PaymentAmountSelectionChangedForPrincipalAmount()
        {
            // Minimum pays the principal-only amount, the additional option pays its own amount,
            // and Other uses the additional option's maximum. A null or any other selection leaves
            // the breakdown as it is.
            switch (PrincipalAmountSelection)
            {
                case AmountToPaySelection.Minimum:
                    UpdatePaymentBreakdown(_principalOnlyAmount.Amount);
                    break;

                case AmountToPaySelection.PrincipalAdditionalAmount:
                    UpdatePaymentBreakdown(_principalAdditionalAmount.Amount);
                    break;

                case AmountToPaySelection.OtherAmount:
                    UpdatePaymentBreakdown(_principalAdditionalAmount.MaxAmount);
                    break;
                default:
                    break;
            }
        }

        private void UpdatePaymentBreakdown(decimal? amount)
        {
            // A null amount keeps the current breakdown, and a missing due amount counts as zero.
            // For example, current 120, no past due and amount 50 give PaymentBreakdown(120, 0,
            // 50).
            if (amount != null)
            {
                PaymentBreakdown = new PaymentBreakdown(_currentAmountDue?.Amount ?? 0, _pastAmountDue?.Amount ?? 0, amount);
            }
        }
        #endregion Event Handlers

        #region Validations

        /// <summary>
        /// No rules are built here; each amount adds its own the first time its AmountDidChange
        /// fires.
        /// </summary>
        protected override void AddValidations()
        {
            //1. Validate "Other Amount" against principal amount at min and max
            PrincipalOnlyAmount.AmountDidChange += (_, __) => AddValidationsForPrincipalOnlyAmount();

            //2. Validate "Additional Amount" against principal amount at min and max
            PrincipalAdditionalAmount.AmountDidChange += (_, __) => AddValidationsForPrincipalAdditionalAmount();
        }

        #region "Other Amount" Validation

        private void AddValidationsForPrincipalOnlyAmount()
        {
            // Without a payment field there is nothing to check against, so no rules are added;
            // once added, later changes of the amount add none again.
            if (ValidatableToPay == null || PrincipalOnlyAmount.Validations.Count > 0)
            {
                return;
            }
            // Each payment edit re-runs both rules, so their messages track the typed amount.
            ValidatableToPayWithCents.OnAmountDidChange += (_, __) => PrincipalOnlyAmount?.Validate();

            CachedResources.AmountToPayOtherAmountBelowMinimumAmountError.Render(out var minErrorTitle);
            CachedResources.AmountToPayOtherAmountAboveMaximumAmountError.Render(out var maxErrorTitle);

            // Each rule ignores the value passed to it and reads the parsed payment input itself.
            var belowMinimumAmountRule = ManualTriggerRule<decimal>.Create(minErrorTitle, GreaterThanOrEqualValidate);
            var aboveMaximumAmountRule = ManualTriggerRule<decimal>.Create(maxErrorTitle, LesserThanOrEqualValidate);

            PrincipalOnlyAmount.Validations.AddRange(new[] { belowMinimumAmountRule, aboveMaximumAmountRule });

            #region internal methods

            bool GreaterThanOrEqualValidate(decimal amount)
            {
                TryParseToDecimalValidatablePaymentAmount(out var userInput);

                // Paying exactly the total due passes even below the minimum. When the total is
                // not positive, the exempt amount is the current due instead. For example, with a
                // total of 80 and a minimum of 100, 80 passes but 90 fails.
                if (_totalAmountDue.Amount > 0)
                {
                    return
                        userInput == _totalAmountDue.Amount
                            ? true
                            : PrincipalOnlyAmount.MinAmount <= userInput;
                }
                else
                {
                    return
                        userInput == _currentAmountDue.Amount
                            ? true
                            : PrincipalOnlyAmount.MinAmount <= userInput;
                }
            }

            bool LesserThanOrEqualValidate(decimal amount)
            {
                TryParseToDecimalValidatablePaymentAmount(out var userInput);
                // Input at or below MaxAmount passes; 500 against a maximum of 400 fails.
                return PrincipalOnlyAmount.MaxAmount >= userInput;
            }

            #endregion internal methods
        }

        #endregion "Other Amount" Validation

        #region "Additional Amount" Validation

        private void AddValidationsForPrincipalAdditionalAmount()
        {
            // As with the principal-only rules, none are added without a payment field, and they
            // are added only once.
            if (ValidatableToPay == null || PrincipalAdditionalAmount.Validations.Count > 0)
            {
                return;
            }
            ValidatableToPayWithCents.OnAmountDidChange += (_, __) => PrincipalAdditionalAmount?.Validate();

            CachedResources.AmountToPayAdditionalAmountBelowMinimumAmountError.Render(out var minErrorTitle);
            CachedResources.AmountToPayAdditionalAmountAboveMaximumAmountError.Render(out var maxErrorTitle);

            var belowMinimumAmountRule = ManualTriggerRule<decimal>.Create(minErrorTitle, GreaterThanOrEqualValidate);
            var aboveMaximumAmountRule = ManualTriggerRule<decimal>.Create(maxErrorTitle, LesserThanOrEqualValidate);

            PrincipalAdditionalAmount.Validations.AddRange(new[] { belowMinimumAmountRule, aboveMaximumAmountRule });

            #region internal methods

            bool GreaterThanOrEqualValidate(decimal amount)
            {
                TryParseToDecimalValidatablePaymentAmount(out var userInput);

                // Only an exact total due is exempt from the minimum here; there is no fallback to
                // the current due.
                return
                    userInput == _totalAmountDue.Amount
                        ? true
                        : PrincipalAdditionalAmount.MinAmount <= userInput;
            }

            bool LesserThanOrEqualValidate(decimal amount)
            {
                TryParseToDecimalValidatablePaymentAmount(out var userInput);
                return PrincipalAdditionalAmount.MaxAmount >= userInput;
            }

            #endregion internal methods
        }

        #endregion "Additional Amount" Validation

        #endregion Validations

        #region <IPaymentAmountSelection Implementaion>

        /// <summary>
        /// Each read builds a new command object, and every one of them goes through SelectAmount.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand MonthlyDueOptionSelectedCommand => new MvvmCross.Commands.MvxCommand(() => SelectAmount(AmountToPaySelection.NextDueAmount));

        public MvvmCross.Commands.IMvxCommand PastDueOptionSelectedCommand => new MvvmCross.Commands.MvxCommand(() => SelectAmount(AmountToPaySelection.PastDueAmount));

        public MvvmCross.Commands.IMvxCommand TotalDueOptionSelectedCommand => new MvvmCross.Commands.MvxCommand(() => SelectAmount(AmountToPaySelection.TotalDueAmount));

        public MvvmCross.Commands.IMvxCommand OtherOptionSelectedCommand => new MvvmCross.Commands.MvxCommand(() => SelectAmount(AmountToPaySelection.OtherAmount));

        /// <summary>
        /// The principal-only option pays the principal-only amount.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand PrincipalOptionSelectedCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            // Principal-only has no case in PaymentAmountSelectionChanged, so the breakdown is
            // updated directly through the Minimum branch with the principal-only amount.
            PaymentAmountSelection = AmountToPaySelection.PrincipalOnlyAmount;
            PrincipalAmountSelection = AmountToPaySelection.Minimum;
            PaymentAmountSelectionChangedForPrincipalAmount();
        });

        /// <summary>
        /// Records the option picked on the screen and runs its handler.
        /// </summary>
        private void SelectAmount(AmountToPaySelection selection)
        {
            PaymentAmountSelection = selection;
            PaymentAmountSelectionChanged();
        }

        protected void CurrentAmountDueSelected()
        {
            // When the payment field does not exist yet, only the principal flag and analytics
            // change.
            if (ValidatableToPay != null)
            {
                ValidatableToPay.Value = _currentAmountDue.Amount;
            }
            ShowPrincipalPayments = false;
            PaymentAmountSelectionChanged(Enums.AnalyticsState.AmountToPayOption);
		}

		protected void PastAmountDueSelected()
        {
            ValidatableToPay.Value = _pastAmountDue.Amount;

            // Past due starts a new analytics journey tagged with the past-due payment type.
            AnalyticsService.StartAnalyticsJourneyForPage(AnalyticsState.AmountToPayOption, new Dictionary<string, string> { { AnalyticsWidgetIds.Values.PaymentType, AmountToPaySelection.PastDueAmount.ToString() } });
            ShowPrincipalPayments = false;
        }

        protected void TotalAmountDueSelected()
        {
            if (ValidatableToPay != null)
            {
                ValidatableToPay.Value = _totalAmountDue.Amount;
            }
            ShowPrincipalPayments = false;
            PaymentAmountSelectionChanged(Enums.AnalyticsState.AmountToPayOption);

			AnalyticsService.StartAnalyticsJourneyForPage(AnalyticsState.AmountToPayOption);
		}

		protected sealed override void OtherAmountSelected()
        {
            // Switches the field to free entry through the base SetOtherAmount, then validates at
            // once so any error shows immediately.
            SetOtherAmount(false);
            PaymentAmountSelectionChanged(Enums.AnalyticsState.AmountToPayOtherOption);
			ValidatableToPayWithCents.Validate();
        }

        #endregion <IPaymentAmountSelection Implementaion>

        #region Plugin Lifecycle

        public override void ViewAppearing()
        {
            AddPluginConditionally();
            // Subscribed on appear and removed on disappear, so the minimum-amount handler runs
            // only while the view is shown.
            _minAllowedPaymentAmount.AmountDidChange += TotalAmountOnAmountDidChange_UpdateMinAmount;
        }

        public override void ViewDisappearing()
        {
            _minAllowedPaymentAmount.AmountDidChange -= TotalAmountOnAmountDidChange_UpdateMinAmount;
            // Also detaches the payment and principal change handlers; removing a handler that was
            // never attached has no effect.
            ValidatableToPayWithCents.OnAmountDidChange -= PaymentAmountOnAmountDidChange;
            PrincipalOnlyAmount.AmountDidChange -= PrincipalAmountOnAmountDidChange;
            PrincipalAdditionalAmount.AmountDidChange -= PrincipalAmountOnAmountDidChange;
        }

        #endregion Plugin Lifecycle
    }
}
