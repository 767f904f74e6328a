/*
 * Gives role names to the 32-bit unsigned palette values. Each value here equals one in
 * GlobalTokens, but it is written as a literal rather than as a reference.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class AliasTokens
    {
        /// <summary>
        /// Same value as GlobalTokens.Primary1, so changing Primary1 leaves Cta1 unchanged until it
        /// is edited here too.
        /// </summary>
        public const uint Cta1 = 4278214059u;

        public const uint Cta2 = 4278200667u;

        /// <summary>
        /// Equals GlobalTokens.Grey05; DisabledOnLight2 and DisabledOnDark2 both equal Grey02.
        /// </summary>
        public const uint DisabledOnLight1 = 4293322728u;

        public const uint DisabledOnLight2 = 4282992969u;

        public const uint DisabledOnDark1 = 4288322460u;

        public const uint DisabledOnDark2 = 4282992969u;

        /// <summary>
        /// Info1 and Info3 hold the same value, and so do Success1 and Success3 and Warning1 and
        /// Warning3; Alert1 and Alert3 differ.
        /// </summary>
        public const uint Info1 = 4278214059u;

        public const uint Info2 = 4293327359u;

        public const uint Info3 = 4278214059u;

        public const uint Success1 = 4278215475u;

        public const uint Success2 = 4294113766u;

        public const uint Success3 = 4278215475u;

        public const uint Alert1 = 4288876544u;

        public const uint Alert2 = 4294961381u;

        public const uint Alert3 = 4286578688u;

        public const uint Warning1 = 4288635392u;

        public const uint Warning2 = 4294965735u;

        public const uint Warning3 = 4288635392u;

        public const uint HeaderOnLight1 = 4281348402u;

        public const uint HeaderOnLight2 = 4278214059u;

        /// <summary>
        /// Both HeaderOnDark values, both TextOnDark values, Background1 and Icon2 all equal
        /// GlobalTokens.White.
        /// </summary>
        public const uint HeaderOnDark1 = 4294967295u;

        public const uint HeaderOnDark2 = 4294967295u;

        public const uint TextOnLight1 = 4282992969u;

        public const uint TextOnLight2 = 4285822328u;

        public const uint TextOnDark1 = 4294967295u;

        public const uint TextOnDark2 = 4294967295u;

        /// <summary>
        /// Entries 2 and 3 match InteractionOnDark2 and 3; the first entries differ, and only
        /// OnLight has a fourth.
        /// </summary>
        public const uint InteractionOnLight1 = 4282992969u;

        public const uint InteractionOnLight2 = 4278237682u;

        public const uint InteractionOnLight3 = 4293327359u;

        public const uint InteractionOnLight4 = 4285822328u;

        public const uint InteractionOnDark1 = 4293322728u;

        public const uint InteractionOnDark2 = 4278237682u;

        public const uint InteractionOnDark3 = 4293327359u;

        public const uint Background1 = 4294967295u;

        public const uint Background2 = 4293784825u;

        public const uint Background3 = 4278214059u;

        public const uint Background4 = 4281348402u;

        public const uint Icon1 = 4278214059u;

        public const uint Icon2 = 4294967295u;

        public const uint Icon3 = 4282992969u;
    }
}
