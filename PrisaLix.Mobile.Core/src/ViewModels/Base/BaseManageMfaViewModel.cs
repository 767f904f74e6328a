/*
 * Base for view models that manage one kind of factor. The subclass names its FactorType, which
 * also picks the title resource. Prepare stores the list it is given in Factors and copies the
 * value of the matching factor into FactorValue.
 */
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class BaseManageMfaViewModel : BaseViewModel<IReadOnlyList<Factor>>
    {
        private string _factorValue;

        protected IReadOnlyList<Factor> Factors;

        protected sealed override string TitleLocalizationResource => FactorType.GetLocalizationCode();

        protected abstract FactorType FactorType { get; }

        public string FactorValue
        {
            get => _factorValue;
            set => SetProperty(ref _factorValue, value);
        }

        public sealed override void SendAnalytics()
        {
        }

        public override void Prepare(IReadOnlyList<Factor> parameter)
        {
            Factors = parameter;
            // A null list or no matching factor leaves FactorValue null. When several factors
            // share the type, the first one's value is used.
            FactorValue = parameter?.FirstOrDefault(factor => factor.FactorType == FactorType)?.FactorValue;
        }
    }
}
