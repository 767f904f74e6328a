// Stand-in for the iOS SDK (Xamarin.iOS CoreAnimation), headless: layers keep their properties
// and sublayers; nothing is rendered or animated.
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    [Flags]
    public enum CACornerMask : ulong
    {
        MinXMinYCorner = 1,
        MaxXMinYCorner = 2,
        MinXMaxYCorner = 4,
        MaxXMaxYCorner = 8,
    }

    public class CALayer : NSObject
    {
        readonly List<CALayer> _sublayers = new List<CALayer>();

        public CALayer()
        {
        }

        /// <summary>
        /// The handle is ignored.
        /// </summary>
        public CALayer(IntPtr handle)
        {
        }

        /// <summary>
        /// Frame, Bounds and Position are independent here, so setting one leaves the others
        /// unchanged; in Core Animation, setting the frame also changes bounds and position.
        /// </summary>
        public virtual CGRect Frame { get; set; }

        public virtual CGRect Bounds { get; set; }

        public CGPoint Position { get; set; }

        public CGPoint AnchorPoint { get; set; } = new CGPoint(0.5, 0.5);

        public nfloat CornerRadius { get; set; }

        public CACornerMask MaskedCorners { get; set; } = CACornerMask.MinXMinYCorner | CACornerMask.MaxXMinYCorner | CACornerMask.MinXMaxYCorner | CACornerMask.MaxXMaxYCorner;

        public nfloat BorderWidth { get; set; }

        public CGColor BorderColor { get; set; }

        public CGColor BackgroundColor { get; set; }

        public CGColor ShadowColor { get; set; }

        public float ShadowOpacity { get; set; }

        /// <summary>
        /// ShadowOffset starts at (0, 0) and ShadowRadius at 0 here, while Core Animation starts
        /// them at (0, -3) and 3.
        /// </summary>
        public CGSize ShadowOffset { get; set; }

        public nfloat ShadowRadius { get; set; }

        public CGPath ShadowPath { get; set; }

        public bool MasksToBounds { get; set; }

        public bool Hidden { get; set; }

        public float Opacity { get; set; } = 1;

        public nfloat ZPosition { get; set; }

        public CALayer Mask { get; set; }

        public CALayer SuperLayer { get; private set; }

        public CALayer[] Sublayers => _sublayers.Count == 0 ? null : _sublayers.ToArray();

        public bool ShouldRasterize { get; set; }

        public nfloat RasterizationScale { get; set; }

        public NSObject Contents { get; set; }

        public void AddSublayer(CALayer layer)
        {
            layer.RemoveFromSuperLayer();
            _sublayers.Add(layer);
            layer.SuperLayer = this;
        }

        public void InsertSublayer(CALayer layer, int index)
        {
            layer.RemoveFromSuperLayer();
            _sublayers.Insert(Math.Clamp(index, 0, _sublayers.Count), layer);
            layer.SuperLayer = this;
        }

        public void InsertSublayerBelow(CALayer layer, CALayer sibling)
        {
            var index = _sublayers.IndexOf(sibling);
            InsertSublayer(layer, index < 0 ? 0 : index);
        }

        public void InsertSublayerAbove(CALayer layer, CALayer sibling)
        {
            var index = _sublayers.IndexOf(sibling);
            InsertSublayer(layer, index < 0 ? _sublayers.Count : index + 1);
        }

        public void RemoveFromSuperLayer()
        {
            SuperLayer?._sublayers.Remove(this);
            SuperLayer = null;
        }

        public void RemoveAllAnimations()
        {
        }

        public void SetNeedsDisplay()
        {
        }

        /// <summary>
        /// Does nothing, and nothing in this stub ever calls LayoutSublayers.
        /// </summary>
        public void SetNeedsLayout()
        {
        }

        public virtual void LayoutSublayers()
        {
        }
    }

    public class CAGradientLayer : CALayer
    {
        public CGColor[] Colors { get; set; }

        public NSNumber[] Locations { get; set; }

        public CGPoint StartPoint { get; set; }

        public CGPoint EndPoint { get; set; }
    }
}
