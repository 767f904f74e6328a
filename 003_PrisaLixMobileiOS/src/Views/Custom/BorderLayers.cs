using CoreAnimation;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A side's border layer: made when the side is switched on and dropped when it is switched off.
    /// </summary>
    internal static class BorderLayers
    {
        public static CALayer Toggle(CALayer layer, bool on, CALayer host)
        {
            if (on && layer == null)
            {
                layer = new CALayer();
                host.AddSublayer(layer);
            }
            else if (!on && layer != null)
            {
                layer.RemoveFromSuperLayer();
                layer = null;
            }
            return layer;
        }
    }
}
