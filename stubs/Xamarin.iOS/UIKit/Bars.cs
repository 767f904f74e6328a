// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: navigation items and bars, bar button
// items, tab bars and toolbars. A bar button item is touched by the device's `tap` (its title,
// image name or accessibility identifier).
using System;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    /// <summary>
    /// Holds bar, navigation and alert state as plain properties, which the device's taps act on
    /// through UIBarButtonItem.Touched and UIAlertController.Choose. A navigation item keeps its
    /// left and right items as arrays: the single-item properties read the first and replace the
    /// whole array. A navigation bar's top and back items are the last two entries of its item
    /// array.
    /// </summary>
    public class UIBarItem : NSObject
    {
        public virtual string Title { get; set; }

        public virtual UIImage Image { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public virtual nint Tag { get; set; }

        public virtual UIEdgeInsets ImageInsets { get; set; }

        public virtual string AccessibilityIdentifier { get; set; }

        public virtual string AccessibilityLabel { get; set; }

        /// <summary>
        /// Discards the attributes here, where iOS keeps them per state for GetTitleTextAttributes
        /// to return.
        /// </summary>
        public virtual void SetTitleTextAttributes(UIStringAttributes attributes, UIControlState state)
        {
        }

        public virtual void SetTitleTextAttributes(UITextAttributes attributes, UIControlState state)
        {
        }
    }

    public class UITextAttributes
    {
        public UIFont Font { get; set; }

        public UIColor TextColor { get; set; }

        public UIColor TextShadowColor { get; set; }

        public UIOffset TextShadowOffset { get; set; }
    }

    public class UIBarButtonItem : UIBarItem
    {
        readonly EventHandler _handler;

        public UIBarButtonItem()
        {
        }

        public UIBarButtonItem(UIImage image, UIBarButtonItemStyle style, EventHandler handler)
        {
            Image = image;
            Style = style;
            _handler = handler;
        }

        public UIBarButtonItem(string title, UIBarButtonItemStyle style, EventHandler handler)
        {
            Title = title;
            Style = style;
            _handler = handler;
        }

        public UIBarButtonItem(UIBarButtonSystemItem systemItem, EventHandler handler)
        {
            // Title becomes the enum member's name, so a tap can name the item by it, where iOS
            // leaves a system item's title unset.
            Title = systemItem.ToString();
            _handler = handler;
        }

        public UIBarButtonItem(UIBarButtonSystemItem systemItem)
        {
            Title = systemItem.ToString();
        }

        public UIBarButtonItem(UIImage image, UIBarButtonItemStyle style, NSObject target, Selector action)
        {
            Image = image;
            Style = style;
            Target = target;
            Action = action;
        }

        public UIBarButtonItem(string title, UIBarButtonItemStyle style, NSObject target, Selector action)
        {
            Title = title;
            Style = style;
            Target = target;
            Action = action;
        }

        public UIBarButtonItem(UIView customView)
        {
            CustomView = customView;
        }

        public virtual UIBarButtonItemStyle Style { get; set; }

        public virtual UIView CustomView { get; set; }

        public virtual NSObject Target { get; set; }

        public virtual Selector Action { get; set; }

        public virtual UIColor TintColor { get; set; }

        public virtual nfloat Width { get; set; }

        public event EventHandler Clicked;

        /// <summary>
        /// A finger on the item (the device's `tap`): the handler given at creation, the Clicked
        /// event, then the target's action.
        /// </summary>
        internal void Touched()
        {
            if (!Enabled)
            {
                return;
            }
            _handler?.Invoke(this, EventArgs.Empty);
            Clicked?.Invoke(this, EventArgs.Empty);
            Action?.Send(Target, this);
        }
    }

    public class UINavigationItem : NSObject
    {
        UIBarButtonItem[] _left = new UIBarButtonItem[0];
        UIBarButtonItem[] _right = new UIBarButtonItem[0];

        public UINavigationItem()
        {
        }

        public UINavigationItem(string title)
        {
            Title = title;
        }

        public virtual string Title { get; set; }

        public virtual string Prompt { get; set; }

        public virtual UIView TitleView { get; set; }

        public virtual UIBarButtonItem BackBarButtonItem { get; set; }

        public virtual string BackButtonTitle { get; set; }

        public virtual bool HidesBackButton { get; set; }

        public virtual bool LeftItemsSupplementBackButton { get; set; }

        public virtual UINavigationItemLargeTitleDisplayMode LargeTitleDisplayMode { get; set; }

        public virtual UIBarButtonItem LeftBarButtonItem
        {
            get => _left.FirstOrDefault();
            set => _left = value == null ? new UIBarButtonItem[0] : new[] { value };
        }

        public virtual UIBarButtonItem RightBarButtonItem
        {
            get => _right.FirstOrDefault();
            set => _right = value == null ? new UIBarButtonItem[0] : new[] { value };
        }

        public virtual UIBarButtonItem[] LeftBarButtonItems
        {
            get => _left;
            set => _left = value ?? new UIBarButtonItem[0];
        }

        public virtual UIBarButtonItem[] RightBarButtonItems
        {
            get => _right;
            set => _right = value ?? new UIBarButtonItem[0];
        }

        public virtual void SetLeftBarButtonItem(UIBarButtonItem item, bool animated)
        {
            LeftBarButtonItem = item;
        }

        public virtual void SetRightBarButtonItem(UIBarButtonItem item, bool animated)
        {
            RightBarButtonItem = item;
        }

        public virtual void SetLeftBarButtonItems(UIBarButtonItem[] items, bool animated)
        {
            LeftBarButtonItems = items;
        }

        public virtual void SetRightBarButtonItems(UIBarButtonItem[] items, bool animated)
        {
            RightBarButtonItems = items;
        }

        public virtual void SetHidesBackButton(bool hides, bool animated)
        {
            HidesBackButton = hides;
        }
    }

    public enum UINavigationItemLargeTitleDisplayMode { Automatic, Always, Never }

    public class UINavigationBar : UIView
    {
        UINavigationItem[] _items = new UINavigationItem[0];

        public UINavigationBar()
        {
        }

        public UINavigationBar(CGRect frame)
            : base(frame)
        {
        }

        public UINavigationBar(IntPtr handle)
            : base(handle)
        {
        }

        public static UINavigationBarAppearance Appearance { get; } = new UINavigationBarAppearance();

        public virtual UIColor BarTintColor { get; set; }

        public virtual UIBarStyle BarStyle { get; set; }

        public virtual bool Translucent { get; set; } = true;

        public virtual bool PrefersLargeTitles { get; set; }

        public virtual UIImage ShadowImage { get; set; }

        public virtual UIImage BackIndicatorImage { get; set; }

        public virtual UIImage BackIndicatorTransitionMaskImage { get; set; }

        public virtual UIStringAttributes TitleTextAttributes { get; set; }

        public virtual UIStringAttributes LargeTitleTextAttributes { get; set; }

        public virtual UINavigationBarAppearance StandardAppearance { get; set; }

        public virtual UINavigationBarAppearance ScrollEdgeAppearance { get; set; }

        public virtual UINavigationBarAppearance CompactAppearance { get; set; }

        public virtual UINavigationItem[] Items => _items;

        public virtual UINavigationItem TopItem => _items.LastOrDefault();

        public virtual UINavigationItem BackItem => _items.Length > 1 ? _items[_items.Length - 2] : null;

        public virtual void SetItems(UINavigationItem[] items, bool animated)
        {
            _items = items ?? new UINavigationItem[0];
        }

        public virtual void PushNavigationItem(UINavigationItem item, bool animated)
        {
            _items = _items.Concat(new[] { item }).ToArray();
        }

        /// <summary>
        /// Discarded here, where iOS draws the image and returns it from GetBackgroundImage.
        /// </summary>
        public virtual void SetBackgroundImage(UIImage backgroundImage, UIBarMetrics barMetrics)
        {
        }

        public virtual void SetTitleVerticalPositionAdjustment(nfloat adjustment, UIBarMetrics barMetrics)
        {
        }
    }

    public class UIBarAppearance : NSObject
    {
        public virtual UIColor BackgroundColor { get; set; }

        public virtual UIImage BackgroundImage { get; set; }

        public virtual UIColor ShadowColor { get; set; }

        public virtual UIImage ShadowImage { get; set; }

        /// <summary>
        /// Leaves every property as it was, where iOS resets background and shadow to the named
        /// style.
        /// </summary>
        public virtual void ConfigureWithOpaqueBackground()
        {
        }

        public virtual void ConfigureWithTransparentBackground()
        {
        }

        public virtual void ConfigureWithDefaultBackground()
        {
        }
    }

    public class UINavigationBarAppearance : UIBarAppearance
    {
        public virtual UIStringAttributes TitleTextAttributes { get; set; }

        public virtual UIStringAttributes LargeTitleTextAttributes { get; set; }

        public virtual UIColor TintColor { get; set; }

        public virtual UIColor BarTintColor { get; set; }

        public virtual bool Translucent { get; set; }

        public virtual void SetBackIndicatorImage(UIImage backIndicatorImage, UIImage backIndicatorTransitionMaskImage)
        {
        }
    }

    public class UITabBarAppearance : UIBarAppearance
    {
    }

    public class UITabBarItem : UIBarItem
    {
        public UITabBarItem()
        {
        }

        public UITabBarItem(string title, UIImage image, nint tag)
        {
            Title = title;
            Image = image;
            Tag = tag;
        }

        public UITabBarItem(string title, UIImage image, UIImage selectedImage)
        {
            Title = title;
            Image = image;
            SelectedImage = selectedImage;
        }

        public virtual UIImage SelectedImage { get; set; }

        public virtual string BadgeValue { get; set; }

        public virtual UIColor BadgeColor { get; set; }

        public virtual UIOffset TitlePositionAdjustment { get; set; }
    }

    public class UITabBar : UIView
    {
        public virtual UITabBarItem[] Items { get; set; }

        public virtual UITabBarItem SelectedItem { get; set; }

        public virtual UIColor BarTintColor { get; set; }

        public virtual UIColor UnselectedItemTintColor { get; set; }

        public virtual UIColor SelectedImageTintColor { get; set; }

        public virtual bool Translucent { get; set; } = true;

        public virtual UIImage ShadowImage { get; set; }

        public virtual UIImage BackgroundImage { get; set; }

        public virtual UITabBarAppearance StandardAppearance { get; set; }

        public virtual UITabBarAppearance ScrollEdgeAppearance { get; set; }
    }

    public class UIToolbar : UIView
    {
        public UIToolbar()
        {
        }

        public UIToolbar(CGRect frame)
            : base(frame)
        {
        }

        public virtual UIBarButtonItem[] Items { get; set; }

        public virtual UIBarStyle BarStyle { get; set; }

        public virtual bool Translucent { get; set; } = true;

        public virtual UIColor BarTintColor { get; set; }

        public virtual void SetItems(UIBarButtonItem[] items, bool animated)
        {
            Items = items;
        }
    }

    public class UIAlertAction : NSObject
    {
        UIAlertAction(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            Title = title;
            Style = style;
            Handler = handler;
        }

        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler)
        {
            return new UIAlertAction(title, style, handler);
        }

        public virtual string Title { get; }

        public virtual UIAlertActionStyle Style { get; }

        public virtual bool Enabled { get; set; } = true;

        internal Action<UIAlertAction> Handler { get; }
    }

    public class UIAlertController : UIViewController
    {
        readonly System.Collections.Generic.List<UIAlertAction> _actions = new System.Collections.Generic.List<UIAlertAction>();
        readonly System.Collections.Generic.List<UITextField> _fields = new System.Collections.Generic.List<UITextField>();

        public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle)
        {
            return new UIAlertController { Title = title, Message = message, PreferredStyle = preferredStyle };
        }

        public virtual string Message { get; set; }

        public virtual UIAlertControllerStyle PreferredStyle { get; private set; }

        public virtual UIAlertAction[] Actions => _actions.ToArray();

        public virtual UIAlertAction PreferredAction { get; set; }

        public virtual UITextField[] TextFields => _fields.Count == 0 ? null : _fields.ToArray();

        public virtual NSAttributedString AttributedMessage { get; set; }

        public virtual void AddAction(UIAlertAction action)
        {
            _actions.Add(action);
        }

        public virtual void AddTextField(Action<UITextField> configurationHandler)
        {
            // Adds a field whatever the preferred style, where iOS throws unless the style is
            // Alert.
            var field = new UITextField();
            _fields.Add(field);
            configurationHandler?.Invoke(field);
        }

        internal override bool CoversPresenter => false;

        /// <summary>
        /// An action chosen (the device's `tap`): the alert goes, then the action's handler runs.
        /// </summary>
        internal void Choose(UIAlertAction action)
        {
            if (!action.Enabled)
            {
                return;
            }
            DismissViewController(true, null);
            action.Handler?.Invoke(action);
        }
    }
}
