/*
 * Pairs a factor type with its value for enrolment. Both are fixed at construction through private
 * setters.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class EnrollFactorRequest
    {
        private FactorType _factorType;
        private string _factorValue;

        public FactorType FactorType
        {
            get => _factorType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => _factorType = value;
        }

        public string FactorValue
        {
            get => _factorValue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => _factorValue = value;
        }

        /// <summary>
        /// Only factorValue is checked for null, empty or whitespace. factorType is stored as
        /// given, including any cast value outside the enum's named members.
        /// </summary>
        public EnrollFactorRequest(FactorType factorType,
                                   string factorValue)
        {
            if (string.IsNullOrWhiteSpace(factorValue))
            {
                throw new EnrollFactorRequestException("factorValue");
            }

            FactorType = factorType;
            FactorValue = factorValue;
        }
    }
}
