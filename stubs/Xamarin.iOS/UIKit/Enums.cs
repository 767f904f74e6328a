// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: the enumerations the app names.
using System;

namespace UIKit
{
    public enum UITextAlignment { Left = 0, Center = 1, Right = 2, Justified = 3, Natural = 4 }

    public enum UILineBreakMode { WordWrap = 0, CharacterWrap, Clip, HeadTruncation, TailTruncation, MiddleTruncation }

    public enum UILayoutConstraintAxis { Horizontal = 0, Vertical = 1 }

    public enum UIStackViewDistribution { Fill = 0, FillEqually, FillProportionally, EqualSpacing, EqualCentering }

    public enum UIStackViewAlignment { Fill = 0, Leading = 1, Top = 1, FirstBaseline = 2, Center = 3, Trailing = 4, Bottom = 4, LastBaseline = 5 }

    [Flags]
    public enum UIControlState { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4, Focused = 8 }

    [Flags]
    public enum UIControlEvent : ulong
    {
        TouchDown = 1 << 0,
        TouchDownRepeat = 1 << 1,
        TouchDragInside = 1 << 2,
        TouchDragOutside = 1 << 3,
        TouchDragEnter = 1 << 4,
        TouchDragExit = 1 << 5,
        TouchUpInside = 1 << 6,
        TouchUpOutside = 1 << 7,
        TouchCancel = 1 << 8,
        ValueChanged = 1 << 12,
        PrimaryActionTriggered = 1 << 13,
        EditingDidBegin = 1 << 16,
        EditingChanged = 1 << 17,
        EditingDidEnd = 1 << 18,
        EditingDidEndOnExit = 1 << 19,
        AllTouchEvents = 0x00000FFF,
        AllEditingEvents = 0x000F0000,
        AllEvents = 0xFFFFFFFF,
    }

    public enum UIControlContentHorizontalAlignment { Center = 0, Left = 1, Right = 2, Fill = 3, Leading = 4, Trailing = 5 }

    public enum UIControlContentVerticalAlignment { Center = 0, Top = 1, Bottom = 2, Fill = 3 }

    public enum UIViewContentMode { ScaleToFill, ScaleAspectFit, ScaleAspectFill, Redraw, Center, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }

    [Flags]
    public enum UIViewAutoresizing
    {
        None = 0,
        FlexibleLeftMargin = 1,
        FlexibleWidth = 2,
        FlexibleRightMargin = 4,
        FlexibleTopMargin = 8,
        FlexibleHeight = 16,
        FlexibleBottomMargin = 32,
        FlexibleMargins = FlexibleLeftMargin | FlexibleTopMargin | FlexibleRightMargin | FlexibleBottomMargin,
        FlexibleDimensions = FlexibleHeight | FlexibleWidth,
        All = FlexibleMargins | FlexibleDimensions,
    }

    [Flags]
    public enum UIViewAnimationOptions : ulong
    {
        LayoutSubviews = 1 << 0,
        AllowUserInteraction = 1 << 1,
        BeginFromCurrentState = 1 << 2,
        Repeat = 1 << 3,
        Autoreverse = 1 << 4,
        CurveEaseInOut = 0 << 16,
        CurveEaseIn = 1 << 16,
        CurveEaseOut = 2 << 16,
        CurveLinear = 3 << 16,
        TransitionNone = 0 << 20,
        TransitionFlipFromLeft = 1 << 20,
        TransitionCrossDissolve = 5 << 20,
    }

    public enum UITableViewCellSeparatorStyle { None, SingleLine, SingleLineEtched }

    public enum UITableViewCellSelectionStyle { None, Blue, Gray, Default }

    public enum UITableViewCellAccessory { None, DisclosureIndicator, DetailDisclosureButton, Checkmark, DetailButton }

    public enum UITableViewCellStyle { Default, Value1, Value2, Subtitle }

    public enum UITableViewStyle { Plain, Grouped, InsetGrouped }

    public enum UITableViewRowAnimation { Fade, Right, Left, Top, Bottom, None, Middle, Automatic = 100 }

    public enum UITableViewScrollPosition { None, Top, Middle, Bottom }

    public enum UITableViewCellEditingStyle { None, Delete, Insert }

    [Flags]
    public enum UICollectionViewScrollPosition : ulong
    {
        None = 0,
        Top = 1,
        CenteredVertically = 2,
        Bottom = 4,
        Left = 8,
        CenteredHorizontally = 16,
        Right = 32,
    }

    public enum UICollectionViewScrollDirection { Vertical, Horizontal }

    public enum UIKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, Url, NumberPad, PhonePad, NamePhonePad, EmailAddress, DecimalPad, Twitter, WebSearch }

    public enum UIReturnKeyType { Default, Go, Google, Join, Next, Route, Search, Send, Yahoo, Done, EmergencyCall, Continue }

    public enum UITextAutocapitalizationType { None, Words, Sentences, AllCharacters }

    public enum UITextAutocorrectionType { Default, No, Yes }

    public enum UITextFieldViewMode { Never, WhileEditing, UnlessEditing, Always }

    public enum UITextBorderStyle { None, Line, Bezel, RoundedRect }

    [Flags]
    public enum UIDataDetectorType : ulong { None = 0, PhoneNumber = 1, Link = 2, Address = 4, CalendarEvent = 8, All = ulong.MaxValue }

    public enum UIActivityIndicatorViewStyle { WhiteLarge, White, Gray, Medium = 100, Large = 101 }

    public enum UIAlertActionStyle { Default, Cancel, Destructive }

    public enum UIAlertControllerStyle { ActionSheet, Alert }

    public enum UIApplicationState { Active, Inactive, Background }

    public enum UIBackgroundFetchResult { NewData, NoData, Failed }

    public enum UIBarButtonItemStyle { Plain, Bordered, Done }

    public enum UIBarButtonSystemItem { Done, Cancel, Edit, Save, Add, FlexibleSpace, FixedSpace, Compose, Reply, Action, Organize, Bookmarks, Search, Refresh, Stop, Camera, Trash, Play, Pause, Rewind, FastForward, Undo, Redo }

    public enum UIBarMetrics { Default, Compact, DefaultPrompt = 101, CompactPrompt }

    public enum UIBarStyle { Default, Black }

    public enum UIButtonType { Custom, RoundedRect, DetailDisclosure, InfoLight, InfoDark, ContactAdd, System = RoundedRect, Close = 7 }

    public enum UIImageRenderingMode { Automatic, AlwaysOriginal, AlwaysTemplate }

    public enum UIModalPresentationStyle { FullScreen = 0, PageSheet, FormSheet, CurrentContext, Custom, OverFullScreen, OverCurrentContext, Popover, None = -1, Automatic = -2 }

    public enum UIModalTransitionStyle { CoverVertical, FlipHorizontal, CrossDissolve, PartialCurl }

    public enum UIStatusBarStyle { Default, LightContent, BlackOpaque, DarkContent = 3 }

    public enum UIStatusBarAnimation { None, Fade, Slide }

    public enum UIScrollViewIndicatorStyle { Default, Black, White }

    /// <summary>
    /// None is an extra alias for Never in this stub, so it compares equal to Never. The UIKit
    /// binding's enum has only Automatic, ScrollableAxes, Never and Always, so code that names None
    /// builds here but not against the real library.
    /// </summary>
    public enum UIScrollViewContentInsetAdjustmentBehavior { Automatic, ScrollableAxes, Never, Always, None = Never }

    public enum UIScrollViewKeyboardDismissMode { None, OnDrag, Interactive }

    public enum UIDatePickerMode { Time, Date, DateAndTime, CountDownTimer }

    public enum UIDatePickerStyle { Automatic, Wheels, Compact, Inline }

    public enum UIEventType { Touches, Motion, RemoteControl, Presses }

    public enum UITouchPhase { Began, Moved, Stationary, Ended, Cancelled }

    public enum UIGestureRecognizerState { Possible, Began, Changed, Ended, Cancelled, Failed, Recognized = Ended }

    [Flags]
    public enum UIAccessibilityTrait : ulong
    {
        None = 0,
        Button = 1,
        Link = 2,
        Image = 4,
        Selected = 8,
        PlaysSound = 16,
        KeyboardKey = 32,
        StaticText = 64,
        SummaryElement = 128,
        NotEnabled = 256,
        UpdatesFrequently = 512,
        SearchField = 1024,
        Header = 65536,
    }

    [Flags]
    public enum UIRectEdge { None = 0, Top = 1, Left = 2, Bottom = 4, Right = 8, All = 15 }

    [Flags]
    public enum UIRectCorner : ulong { TopLeft = 1, TopRight = 2, BottomLeft = 4, BottomRight = 8, AllCorners = ~0UL }

    public enum UIUserInterfaceIdiom { Unspecified = -1, Phone, Pad, TV, CarPlay }

    public enum UIUserInterfaceStyle { Unspecified, Light, Dark }

    public enum UIInterfaceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft = 4, LandscapeRight = 3 }

    [Flags]
    public enum UIInterfaceOrientationMask : ulong { Portrait = 2, LandscapeLeft = 16, LandscapeRight = 8, PortraitUpsideDown = 4, Landscape = 24, All = 30, AllButUpsideDown = 26 }

    public enum UIKeyboardAppearance { Default, Dark, Light, Alert = Dark }

    public enum UISemanticContentAttribute { Unspecified, Playback, Spatial, ForceLeftToRight, ForceRightToLeft }

    public enum UIFontWeight { UltraLight, Thin, Light, Regular, Medium, Semibold, Bold, Heavy, Black }

    public enum UIFontTextStyle { Body, Callout, Caption1, Caption2, Footnote, Headline, Subheadline, LargeTitle, Title1, Title2, Title3 }

    public enum UIProgressViewStyle { Default, Bar }

    public enum UIViewTintAdjustmentMode { Automatic, Normal, Dimmed }

    public enum UIBlurEffectStyle { ExtraLight, Light, Dark }

    public static class UIWindowLevel
    {
        public static readonly nfloat Normal = 0;

        public static readonly nfloat StatusBar = 1000;

        public static readonly nfloat Alert = 2000;
    }

    public enum UILayoutPriority
    {
        Required = 1000,
        DefaultHigh = 750,
        DragThatCanResizeScene = 510,
        DefaultLow = 250,
        FittingSizeLevel = 50,
    }
}
