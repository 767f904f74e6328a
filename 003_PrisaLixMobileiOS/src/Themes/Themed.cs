using System;
using System.Collections.Generic;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The theme's settings, one shared object per settings type: a change made through one
    /// caller is seen by every later caller.
    /// </summary>
    public static class Themed
    {
        private static readonly Dictionary<Type, object> _settings = new Dictionary<Type, object>();

        public static T GetSettings<T>() where T : class, new()
        {
            if (!_settings.TryGetValue(typeof(T), out var settings))
            {
                settings = new T();
                _settings[typeof(T)] = settings;
            }
            return (T)settings;
        }
    }

    /// <summary>
    /// Settings of the content stacks the screens make.
    /// </summary>
    public sealed class StackSettings
    {
        public StackPadding Padding { get; } = new StackPadding();
    }

    /// <summary>
    /// Side paddings of a content stack, in points.
    /// </summary>
    public sealed class StackPadding
    {
        public nfloat LeftPadding { get; set; }

        public nfloat RightPadding { get; set; }
    }
}
