/*
 * Holds a factor id and a passcode that can only be set through the constructor, which refuses
 * blank values.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Exceptions;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class ActivateFactorRequest
    {
        private string _factorId;
        private string _passCode;

        /// <summary>
        /// With no JsonProperty names, Newtonsoft uses the C# names FactorId and PassCode as keys.
        /// </summary>
        public string FactorId
        {
            get => _factorId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => _factorId = value;
        }

        public string PassCode
        {
            get => _passCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => _passCode = value;
        }

        /// <summary>
        /// factorId is checked first, so when both values are blank the exception names factorId.
        /// passCode is checked only once factorId passes.
        /// </summary>
        public ActivateFactorRequest(string factorId, string passCode)
        {
            if (string.IsNullOrWhiteSpace(factorId))
            {
                throw new ActivateFactorRequestException("factorId");
            }

            if (string.IsNullOrWhiteSpace(passCode))
            {
                throw new ActivateFactorRequestException("passCode");
            }

            FactorId = factorId;
            PassCode = passCode;
        }
    }
}
