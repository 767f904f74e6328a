using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    /// <summary>
    /// Colours of the payment screens' stacks and separators.
    /// </summary>
    public static class Colors
    {
        public static readonly UIColor Clear = UIColor.Clear;
        public static readonly UIColor GreySlateTwo = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        public static readonly UIColor GreySlateFive = UIColor.FromRGB(0x68, 0x66, 0x66);
    }
}
