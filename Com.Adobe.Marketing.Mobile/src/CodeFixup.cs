using ObjCRuntime;
using UIKit;
using CoreGraphics;
using Foundation;
using System.Linq.Expressions;

#pragma warning disable 1591

namespace Com.Adobe.Marketing.Mobile { 
}
