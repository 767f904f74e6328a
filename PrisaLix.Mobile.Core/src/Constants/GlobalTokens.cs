/*
 * Base palette of 32-bit unsigned values: black, white, eight greys, three primaries, nine
 * accents, a default and four status groups. AliasTokens repeats these values as literals instead
 * of referring to them, so a change here has to be copied there by hand.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class GlobalTokens
    {
        public const uint Black = 4279308561u;

        public const uint Grey01 = 4281348402u;

        public const uint Grey02 = 4282992969u;

        public const uint Grey03 = 4285822328u;

        public const uint Grey04 = 4288322460u;

        public const uint Grey05 = 4293322728u;

        public const uint Grey06 = 4294375417u;

        public const uint Grey07 = 4294704123u;

        public const uint Grey08 = 4294769916u;

        public const uint White = 4294967295u;

        /// <summary>
        /// Info1, Info3 and six AliasTokens entries share this value.
        /// </summary>
        public const uint Primary1 = 4278214059u;

        public const uint Primary2 = 4278200667u;

        public const uint Primary3 = 4293784825u;

        public const uint Accent1 = 4293327359u;

        public const uint Accent2 = 4287028728u;

        public const uint Accent3 = 4278237682u;

        public const uint Accent4 = 4278227668u;

        public const uint Accent5 = 4294930176u;

        public const uint Accent6 = 4293614851u;

        public const uint Accent7 = 4287351826u;

        public const uint Accent8 = 4282816568u;

        public const uint Accent9 = 4293765149u;

        /// <summary>
        /// The Info, Success, Warning and Alert groups hold the same values as the matching groups
        /// in AliasTokens.
        /// </summary>
        public const uint Info1 = 4278214059u;

        public const uint Info2 = 4293327359u;

        public const uint Info3 = 4278214059u;

        public const uint Success1 = 4278215475u;

        public const uint Success2 = 4294113766u;

        public const uint Success3 = 4278215475u;

        public const uint Warning1 = 4288635392u;

        public const uint Warning2 = 4294965735u;

        public const uint Warning3 = 4288635392u;

        public const uint Alert1 = 4288876544u;

        public const uint Alert2 = 4294961381u;

        public const uint Alert3 = 4286578688u;

        /// <summary>
        /// This value appears nowhere else in either token class.
        /// </summary>
        public const uint Default1 = 4291217094u;
    }
}
