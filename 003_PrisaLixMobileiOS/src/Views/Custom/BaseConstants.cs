using System;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Heights and margins of the notification and payment breakdown rows.
    /// </summary>
    public static class BaseConstants
    {
        public static readonly nfloat Height10 = 10;
        public static readonly nfloat Height55 = 55;
        public static readonly nfloat Margin10 = 10;
        public static readonly nfloat Margin15 = 15;
        public static readonly nfloat Margin20 = 20;
    }
}
