using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public static class VerticalStackPanelExtensions
    {
        /// <summary>
        /// Stacks views top to bottom in a parent, starting with this view. The rest are given as
        /// (name, space above, pinned to the parent's bottom) triples; a name is the parent's
        /// field "_name" (property TypeLabel: field _typeLabel) or a subview's accessibility
        /// identifier.
        /// </summary>
        public static NSLayoutConstraint[] VerticalStackPanelConstraints(this UIView first, UIView parent, params object[] stack)
        {
            var layouts = new List<FluentLayout>();
            UIView previous = null;
            for (var i = 0; i + 2 < stack.Length; i += 3)
            {
                var view = previous == null ? first : FindByName(parent, (string)stack[i]);
                var space = stack[i + 1] is nfloat n ? n : (nfloat)(float)stack[i + 1];
                layouts.Add(previous == null ? view.AtTopOf(parent, space) : view.Below(previous, space));
                if ((bool)stack[i + 2])
                {
                    layouts.Add(view.AtBottomOf(parent));
                }
                previous = view;
            }
            return layouts.SelectMany(layout => layout.ToLayoutConstraints()).ToArray();
        }

        private static UIView FindByName(UIView parent, string name)
        {
            var field = parent.GetType().GetField("_" + char.ToLowerInvariant(name[0]) + name.Substring(1), BindingFlags.Instance | BindingFlags.NonPublic);
            return field?.GetValue(parent) as UIView ?? parent.Subviews.First(view => view.AccessibilityIdentifier == name);
        }
    }
}
