// Stand-in for the iOS SDK (Xamarin.iOS): the headless device behind UIApplication.Main.
//
// Input (standard input is the touch screen), one action a line:
//   tap <text>           touches the visible control whose title, text, accessibility identifier
//                        or label is <text>: a button, table row, collection item, switch, tab,
//                        bar button item, alert action, web page link, or a view (label,
//                        image) with a tap recognizer
//   type <field> <text>  enters <text> into the text field or text view whose placeholder,
//                        accessibility label or identifier, or label beside it, is <field>
//                        (the field is touched, the text replaces its text key by key, then
//                        editing ends); a date picker takes a date, yyyy-MM-dd, and turns to it
//   return <field>       presses the keyboard's return key in that field
//   swipe left|right     drags the visible sideways-scrolling collection or scroll view one page
//                        of its width (left shows what lies to the right), reported to its
//                        delegate as iOS does
//   back                 pops the top navigation controller, or dismisses the top modal
//   wait <seconds>       moves the device's clock on as if that time had passed: the timers
//                        (NSTimer) and delayed work due in the span fire, in order
//   background           the user leaves the app: the delegate's OnResignActivation, then
//                        DidEnterBackground (and their notifications)
//   foreground           the user comes back: WillEnterForeground, then OnActivated
//   push <json>          a remote notification arrives with that payload (APNs JSON: its
//                        aps.alert is the title and body shown, the rest the app's keys): while
//                        the app is active the centre's delegate gets WillPresentNotification,
//                        and with aps.content-available 1 the app delegate
//                        DidReceiveRemoteNotification
//   open <url>           a link opened outside the app: a web link (https) goes to the app
//                        delegate's ContinueUserActivity as a universal link does, another scheme
//                        to its OpenUrl (a backgrounded app comes to the foreground first)
// A delivered notification (local or pushed) is tapped by its title, its body or
// "<title>: <body>": the app's notification centre delegate gets DidReceiveNotificationResponse
// (a backgrounded app comes to the foreground first, getting it while still inactive).
// Exact matches win over case-insensitive ones, which win over a match on part of the text.
// A name followed by " #n" (tap <text> #n, type <field> #n <text>) is the nth of the controls
// so named, in screen order.
// Touches go through UIApplication.SendEvent, so a subclass's override sees them.
// After each line the main loop runs queued work until idle (nothing queued and no HTTP request
// in flight for a moment), then the screen is printed:
//   == <type of the top view controller> "<title>"   (background) while in the background
//   <one line a visible view, in order:>
//   bar button: <title or image name>        navigation bar items
//   label: <text>
//   button: <title>                          (disabled) when not enabled
//   field <name>: <text>                     secure text shown as dots
//   text <name>: <text>                      a text view
//   switch <name>: on|off
//   date <name>: <yyyy-MM-dd>                a date picker
//   tappable: <texts inside, joined by " | ">   a view with a tap recognizer (with no text
//                                            inside: its accessibility label; an image: the
//                                            text beside it, as a checkbox is named; else its
//                                            accessibility identifier)
//   header: <text>                           a table section header
//   row: <texts inside, joined by " | ">     a table row (controls inside follow, indented)
//   item: <texts inside, joined by " | ">    a collection view item
//   busy                                     a spinning activity indicator
//   web: <url>                               a web view's page, then its text and links:
//     page: <text>
//     link: <text>                           (a tap loads the link's page)
//   tab: <title> [*]                         tab bar items, * on the selected one
//   cover                                    a view laid on the window that shows nothing else
//   alert "<title>": <message>               an alert on top, then
//     action: <title>                        its actions
// followed by an empty line. A line the device cannot act on prints "? <reason>". What the app
// opens outside its screens prints one line when it happens: "opened <url>" (UIApplication
// OpenUrl: browser, phone call, mail link), "web view shows <url>", "document viewer shows <url>",
// "mail composer to <recipients>: <subject>", "notification: <title>: <body>" (delivered).
// Exceptions escaping the app's work on the main thread are printed to standard error and the
// device goes on. End of input resigns, backgrounds and terminates the app: Main returns.
// The phone's region is en-US unless the process already runs under a named culture.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Foundation;

namespace UIKit
{
    internal static class Device
    {
        static readonly object _outLock = new object();

        public static void Announce(string line)
        {
            lock (_outLock)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }

        public static void Run(string[] args, Type principalClass, Type delegateClass)
        {
            if (string.IsNullOrEmpty(System.Globalization.CultureInfo.CurrentCulture.Name))
            {
                var region = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CurrentCulture = region;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.CurrentUICulture = region;
            }
            MainLoop.Start();
            try
            {
                var reader = new Thread(() =>
                {
                    string line;
                    while ((line = Console.In.ReadLine()) != null)
                    {
                        MainLoop.AddLine(line);
                    }
                    MainLoop.AddLine(null);
                })
                { IsBackground = true, Name = "touch screen" };

                var app = principalClass == null ? new UIApplication() : (UIApplication)Activator.CreateInstance(principalClass, true);
                UIApplication.SharedApplication = app;
                var appDelegate = delegateClass == null ? null : Activator.CreateInstance(delegateClass, true);
                app.Delegate = appDelegate as IUIApplicationDelegate;
                var handler = appDelegate as UIApplicationDelegate;
                MainLoop.Run(() =>
                {
                    handler?.WillFinishLaunching(app, null);
                    handler?.FinishedLaunching(app, null);
                });
                MainLoop.Run(() =>
                {
                    app.ApplicationState = UIApplicationState.Active;
                    handler?.OnActivated(app);
                    NSNotificationCenter.DefaultCenter.PostNotificationName(UIApplication.DidBecomeActiveNotification, null);
                });
                Settle();
                PrintScreen();
                reader.Start();

                string input;
                while ((input = MainLoop.NextLine(out var worked)) != null)
                {
                    if (!worked)
                    {
                        MainLoop.Run(() => Execute(input.Trim()));
                    }
                    Settle();
                    PrintScreen();
                }

                MainLoop.Run(() =>
                {
                    if (app.ApplicationState != UIApplicationState.Background)
                    {
                        Background();
                    }
                    handler?.WillTerminate(app);
                });
            }
            finally
            {
                // The app has ended: its timers, observers and notification delegate go with it.
                MainLoop.Stop();
                NSNotificationCenter.DefaultCenter.RemoveAll();
                UserNotifications.UNUserNotificationCenter.Current.Delegate = null;
            }
        }

        /// <summary>
        /// Runs work until idle, lays out what is on screen (tables ask their sources), and runs
        /// what that queued.
        /// </summary>
        static void Settle()
        {
            MainLoop.RunUntilIdle();
            MainLoop.Run(() =>
            {
                var top = TopController();
                top?.ViewWillLayoutSubviews();
                top?.View.LayoutIfNeeded();
                top?.ViewDidLayoutSubviews();
                foreach (var window in UIApplication.SharedApplication.Windows)
                {
                    window.LayoutIfNeeded();
                }
            });
            MainLoop.RunUntilIdle();
        }

        // The screen.

        sealed class Item
        {
            public string Line;
            public int Depth;
            public List<string> Names = new List<string>();
            public UIView View;
            public Action Touch;
            public UIView Field;
            public bool Outside;
        }

        static UIWindow Window => UIApplication.SharedApplication?.KeyWindow;

        /// <summary>
        /// The top of the presented stack (an alert counts), from the key window's root.
        /// </summary>
        static UIViewController TopPresented()
        {
            var vc = Window?.RootViewController;
            while (vc?.PresentedViewController != null)
            {
                vc = vc.PresentedViewController;
            }
            return vc;
        }

        static UIViewController Visible(UIViewController vc)
        {
            while (true)
            {
                switch (vc)
                {
                    case UINavigationController nav when nav.TopViewController != null:
                        vc = nav.TopViewController;
                        continue;
                    case UITabBarController tabs when tabs.SelectedViewController != null:
                        vc = tabs.SelectedViewController;
                        continue;
                    default:
                        return vc;
                }
            }
        }

        static UIViewController TopController()
        {
            var top = TopPresented();
            while (top is UIAlertController)
            {
                top = top.PresentingViewController;
            }
            return top == null ? null : Visible(top);
        }

        static List<Item> Screen(out string header)
        {
            var items = new List<Item>();
            var presented = TopPresented();
            var alert = presented as UIAlertController;
            var under = alert?.PresentingViewController ?? presented;
            var top = under == null ? null : Visible(under);
            header = top == null ? "== (no screen)" : $"== {top.GetType().Name}" + (Title(top) is string title ? $" \"{title}\"" : string.Empty);
            if (UIApplication.SharedApplication?.ApplicationState == UIApplicationState.Background)
            {
                header += " (background)";
            }
            if (top != null)
            {
                var nav = top.NavigationController;
                if (nav != null && !nav.NavigationBarHidden)
                {
                    foreach (var barItem in top.NavigationItem.LeftBarButtonItems.Concat(top.NavigationItem.RightBarButtonItems))
                    {
                        AddBarItem(items, barItem);
                    }
                }
                AddView(items, top.View, 0);
                for (var tabs = top.TabBarController; tabs != null; tabs = tabs.ParentViewController?.TabBarController)
                {
                    var controllers = tabs.ViewControllers ?? new UIViewController[0];
                    for (var i = 0; i < controllers.Length; i++)
                    {
                        var index = i;
                        var owner = tabs;
                        var name = controllers[i].TabBarItem?.Title ?? controllers[i].Title ?? controllers[i].GetType().Name;
                        var item = new Item { Line = "tab: " + name + (tabs.SelectedIndex == i ? " *" : string.Empty), Touch = () => owner.TouchTab(index) };
                        item.Names.Add(name);
                        items.Add(item);
                    }
                }
            }
            foreach (var window in UIApplication.SharedApplication?.Windows ?? new UIWindow[0])
            {
                if (!window.Hidden)
                {
                    foreach (var view in window.Subviews)
                    {
                        var count = items.Count;
                        AddView(items, view, 0);
                        if (items.Count == count && Shown(view) && view.GetType() == typeof(UIView))
                        {
                            Add(items, view, 0, "cover");
                        }
                    }
                }
            }
            if (alert != null)
            {
                var modal = new List<Item> { new Item { Line = $"alert \"{alert.Title}\": {alert.Message}" } };
                foreach (var field in alert.TextFields ?? new UITextField[0])
                {
                    AddView(modal, field, 1);
                }
                foreach (var action in alert.Actions)
                {
                    var chosen = action;
                    var item = new Item { Line = "  action: " + action.Title, Touch = () => alert.Choose(chosen) };
                    item.Names.Add(action.Title);
                    modal.Add(item);
                }
                // Under an alert nothing else can be touched.
                foreach (var item in items)
                {
                    item.Touch = null;
                    item.Field = null;
                }
                items.AddRange(modal);
            }
            return items;
        }

        static string Title(UIViewController vc)
        {
            var title = vc.Title ?? vc.NavigationItem.Title;
            if (title == null && vc.NavigationItem.TitleView != null)
            {
                title = string.Join(" ", Texts(vc.NavigationItem.TitleView));
            }
            return string.IsNullOrEmpty(title) ? null : title;
        }

        static void AddBarItem(List<Item> items, UIBarButtonItem barItem)
        {
            var name = barItem.Title ?? barItem.AccessibilityLabel ?? barItem.AccessibilityIdentifier ?? barItem.Image?.Name ?? (barItem.CustomView == null ? null : string.Join(" ", Texts(barItem.CustomView)));
            if (string.IsNullOrEmpty(name) && barItem.CustomView == null)
            {
                return;
            }
            var item = new Item { Line = "bar button: " + name + (barItem.Enabled ? string.Empty : " (disabled)"), View = barItem.CustomView };
            item.Touch = barItem.CustomView != null && barItem.Action == null && TapTarget(barItem.CustomView) is Action inner ? inner : barItem.Touched;
            item.Names.AddRange(new[] { barItem.Title, barItem.AccessibilityLabel, barItem.AccessibilityIdentifier, barItem.Image?.Name, name });
            items.Add(item);
        }

        static bool Shown(UIView view)
        {
            return view != null && !view.Hidden && view.Alpha > (nfloat)0.01 && !view.Layer.Hidden;
        }

        static string Indent(int depth) => new string(' ', depth * 2);

        /// <summary>
        /// The printed lines of a view and what is inside it, in order.
        /// </summary>
        static void AddView(List<Item> items, UIView view, int depth)
        {
            if (!Shown(view))
            {
                return;
            }
            switch (view)
            {
                case UILabel label:
                    {
                        var text = label.AttributedText?.Value ?? label.Text;
                        if (!string.IsNullOrWhiteSpace(text))
                        {
                            var item = Add(items, view, depth, "label: " + OneLine(text), text);
                            item.Touch = TapTarget(view);
                        }
                        AddChildren(items, view, depth);
                        return;
                    }
                case UIButton button:
                    {
                        var title = ButtonTitle(button);
                        var item = Add(items, view, depth, "button: " + title + (button.Enabled ? string.Empty : " (disabled)"), title, button.TitleLabel?.Text, button.CurrentImage?.Name);
                        // A tap recognizer on the button takes the touch, as it cancels the button's own.
                        item.Touch = button.Enabled && TapRecognizers(button).Any() ? TapTarget(view) : () => button.Touched();
                        return;
                    }
                case UITextField field:
                    {
                        var name = FieldName(field, field.Placeholder);
                        var text = field.SecureTextEntry ? new string('•', field.Text.Length) : field.Text;
                        var item = Add(items, view, depth, $"field {name}: {text}", field.Placeholder, field.AccessibilityLabel, name);
                        item.Names.AddRange(SiblingLabels(field));
                        item.Field = field;
                        item.Touch = () => field.Touched();
                        return;
                    }
                case UITextView textView:
                    {
                        var name = FieldName(textView, null);
                        var item = Add(items, view, depth, (textView.Editable ? $"text {name}: " : "label: ") + OneLine(textView.AttributedText?.Value ?? textView.Text), textView.Editable ? name : textView.Text, textView.AccessibilityLabel);
                        if (textView.Editable)
                        {
                            item.Names.AddRange(SiblingLabels(textView));
                            item.Field = textView;
                            item.Touch = () => textView.BecomeFirstResponder();
                        }
                        else
                        {
                            item.Touch = TapTarget(view);
                        }
                        return;
                    }
                case UISwitch toggle:
                    {
                        var name = toggle.AccessibilityLabel ?? toggle.AccessibilityIdentifier ?? SiblingLabels(toggle).FirstOrDefault() ?? string.Empty;
                        var item = Add(items, view, depth, $"switch {name}: " + (toggle.On ? "on" : "off") + (toggle.Enabled ? string.Empty : " (disabled)"), name);
                        item.Names.AddRange(SiblingLabels(toggle));
                        item.Touch = () => toggle.Touched();
                        return;
                    }
                case UIDatePicker picker:
                    {
                        var name = picker.AccessibilityLabel ?? picker.AccessibilityIdentifier ?? string.Empty;
                        var item = Add(items, view, depth, $"date {name}: " + ((DateTime)picker.Date).ToLocalTime().ToString("yyyy-MM-dd") + (picker.Enabled ? string.Empty : " (disabled)"), name);
                        item.Field = picker;
                        item.Touch = () => { };
                        return;
                    }
                case UIControl control when !(control is UIDatePicker) && control.Subviews.Length == 0 && (control.AccessibilityLabel ?? control.AccessibilityIdentifier) != null:
                    {
                        var item = Add(items, view, depth, $"control {control.AccessibilityLabel ?? control.AccessibilityIdentifier}", control.AccessibilityLabel);
                        item.Touch = () => control.Touched();
                        return;
                    }
                case UIActivityIndicatorView spinner:
                    if (spinner.IsAnimating)
                    {
                        Add(items, view, depth, "busy");
                    }
                    else if (!spinner.HidesWhenStopped)
                    {
                        AddChildren(items, view, depth);
                    }
                    return;
                case UITableView table:
                    AddTable(items, table, depth);
                    return;
                case UICollectionView collection:
                    foreach (var cell in collection.Sections.SelectMany(s => s))
                    {
                        if (Shown(cell))
                        {
                            var owner = cell;
                            AddContainer(items, cell, depth, "item", () => collection.TouchItem(owner));
                        }
                    }
                    return;
                case WebKit.WKWebView web:
                    Add(items, view, depth, "web: " + (web.Url?.AbsoluteString ?? "(blank)"));
                    if (!string.IsNullOrEmpty(web.PageText))
                    {
                        Add(items, view, depth + 1, "page: " + web.PageText);
                    }
                    foreach (var link in web.Links)
                    {
                        var target = link.Url;
                        Add(items, view, depth + 1, "link: " + link.Text, link.Text).Touch = () => web.LoadRequest(new NSUrlRequest(target));
                    }
                    return;
            }
            if (depth >= 0 && view.GestureRecognizers != null && TapTarget(view) is Action touch && (Texts(view).Any() || TapName(view) != null))
            {
                AddContainer(items, view, depth, "tappable", touch);
                return;
            }
            AddChildren(items, view, depth);
        }

        static void AddChildren(List<Item> items, UIView view, int depth)
        {
            var children = view is UIStackView stack ? stack.SubviewsInOrder : view.Subviews;
            foreach (var child in children)
            {
                AddView(items, child, depth);
            }
        }

        static void AddTable(List<Item> items, UITableView table, int depth)
        {
            if (table.TableHeaderView != null)
            {
                AddView(items, table.TableHeaderView, depth);
            }
            foreach (var section in table.Sections)
            {
                if (!string.IsNullOrEmpty(section.HeaderTitle))
                {
                    Add(items, table, depth, "header: " + section.HeaderTitle, section.HeaderTitle);
                }
                if (section.Header != null)
                {
                    AddView(items, section.Header, depth);
                }
                foreach (var cell in section.Cells)
                {
                    if (Shown(cell))
                    {
                        var owner = cell;
                        AddContainer(items, cell, depth, "row", () => table.TouchRow(owner));
                    }
                }
                if (section.Footer != null)
                {
                    AddView(items, section.Footer, depth);
                }
                if (!string.IsNullOrEmpty(section.FooterTitle))
                {
                    Add(items, table, depth, "footer: " + section.FooterTitle, section.FooterTitle);
                }
            }
            if (table.TableFooterView != null)
            {
                AddView(items, table.TableFooterView, depth);
            }
        }

        /// <summary>
        /// A row, item or tappable view: one line with the texts inside, then the controls inside
        /// on their own lines, indented.
        /// </summary>
        static void AddContainer(List<Item> items, UIView view, int depth, string kind, Action touch)
        {
            var texts = Texts(view).DefaultIfEmpty(TapName(view)).ToList();
            var item = Add(items, view, depth, $"{kind}: " + string.Join(" | ", texts.Select(OneLine)));
            item.Names.AddRange(texts);
            item.Touch = touch;
            var inner = new List<Item>();
            foreach (var child in view.Subviews)
            {
                AddView(inner, child, depth + 1);
            }
            // A label inside that takes taps itself stays tappable by its text, though not printed.
            foreach (var label in inner.Where(i => i.View is UILabel l && l.UserInteractionEnabled && TapRecognizers(l).Any()))
            {
                label.Line = null;
            }
            items.AddRange(inner.Where(i => i.Line == null || i.Field != null || i.Line.TrimStart().StartsWith("button:") || i.Line.TrimStart().StartsWith("switch ") || i.Line.TrimStart().StartsWith("row:") || i.Line.TrimStart().StartsWith("item:") || i.Line.TrimStart().StartsWith("tappable:") || i.Line.TrimStart().StartsWith("busy")));
        }

        static Item Add(List<Item> items, UIView view, int depth, string line, params string[] names)
        {
            var item = new Item { Line = Indent(depth) + line, Depth = depth, View = view };
            item.Names.AddRange(names);
            item.Names.Add(view.AccessibilityIdentifier);
            item.Names.Add(view.AccessibilityLabel);
            items.Add(item);
            return item;
        }

        static string OneLine(string text)
        {
            return (text ?? string.Empty).Replace("\r", string.Empty).Replace("\n", " / ").Trim();
        }

        static string ButtonTitle(UIButton button)
        {
            var title = button.CurrentTitle ?? button.TitleLabel?.Text;
            if (string.IsNullOrEmpty(title))
            {
                title = string.Join(" | ", Texts(button));
            }
            if (string.IsNullOrEmpty(title))
            {
                title = button.AccessibilityLabel ?? button.AccessibilityIdentifier ?? button.CurrentImage?.Name ?? string.Empty;
            }
            return OneLine(title);
        }

        static string FieldName(UIView field, string placeholder)
        {
            return placeholder ?? field.AccessibilityLabel ?? field.AccessibilityIdentifier ?? SiblingLabels(field).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// The texts of the labels beside a view (same superview), which name it on screen.
        /// </summary>
        static IEnumerable<string> SiblingLabels(UIView view)
        {
            return (view.Superview?.Subviews ?? new UIView[0]).OfType<UILabel>().Where(Shown).Select(l => l.Text).Where(t => !string.IsNullOrWhiteSpace(t));
        }

        /// <summary>
        /// The name of a tappable view with no text inside: its accessibility label, or for an
        /// image (a checkbox's box) the text of the label or text view beside it, or else its
        /// accessibility identifier.
        /// </summary>
        static string TapName(UIView view)
        {
            return view.AccessibilityLabel ?? (view is UIImageView
                ? (view.Superview?.Subviews ?? new UIView[0]).Where(v => v is UILabel || v is UITextView).SelectMany(Texts).FirstOrDefault()
                : null) ?? view.AccessibilityIdentifier;
        }

        /// <summary>
        /// The visible texts inside a view, in order.
        /// </summary>
        static IEnumerable<string> Texts(UIView view)
        {
            if (!Shown(view))
            {
                yield break;
            }
            string own = view switch
            {
                UILabel label => label.AttributedText?.Value ?? label.Text,
                UIButton button => button.CurrentTitle,
                UITextField field => string.IsNullOrEmpty(field.Text) ? field.Placeholder : field.SecureTextEntry ? null : field.Text,
                UITextView textView => textView.Text,
                _ => null,
            };
            if (!string.IsNullOrWhiteSpace(own))
            {
                yield return own.Trim();
            }
            var children = view is UIStackView stack ? stack.SubviewsInOrder : view.Subviews;
            foreach (var child in children)
            {
                foreach (var text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        /// <summary>
        /// The view's own recognizers that take a tap now.
        /// </summary>
        static IEnumerable<UIGestureRecognizer> TapRecognizers(UIView view) =>
            (view.GestureRecognizers ?? new UIGestureRecognizer[0]).Where(r => r.Enabled && r.RecognizesTap);

        /// <summary>
        /// What touching the view does: the tap recognizers of the view or the nearest view above
        /// it that has one (and takes touches).
        /// </summary>
        static Action TapTarget(UIView view)
        {
            for (var v = view; v != null; v = v.Superview)
            {
                if (!v.UserInteractionEnabled)
                {
                    if (v == view)
                    {
                        continue;
                    }
                    return null;
                }
                var recognizers = TapRecognizers(v).ToArray();
                if (recognizers.Length > 0)
                {
                    return () =>
                    {
                        var touch = new UITouch(view, UITouchPhase.Ended, null);
                        foreach (var recognizer in recognizers)
                        {
                            recognizer.Recognize(touch);
                        }
                    };
                }
                if (v is UIControl control && v != view)
                {
                    return () => control.Touched();
                }
            }
            return null;
        }

        static void PrintScreen()
        {
            var text = new StringBuilder();
            MainLoop.Run(() =>
            {
                var items = Screen(out var header);
                text.AppendLine(header);
                foreach (var item in items.Where(i => i.Line != null))
                {
                    text.AppendLine(item.Line);
                }
            });
            Announce(text.ToString());
        }

        // The commands.

        static void Execute(string line)
        {
            if (line.Length == 0)
            {
                return;
            }
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            switch (command.ToLowerInvariant())
            {
                case "tap":
                    Tap(rest);
                    break;
                case "type":
                    TypeText(rest);
                    break;
                case "return":
                    PressReturn(rest);
                    break;
                case "back":
                    Back();
                    break;
                case "wait":
                    if (double.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds) && seconds >= 0)
                    {
                        MainLoop.Skip(TimeSpan.FromSeconds(seconds));
                    }
                    else
                    {
                        Announce("? wait takes a number of seconds");
                    }
                    break;
                case "background":
                    if (UIApplication.SharedApplication.ApplicationState == UIApplicationState.Background)
                    {
                        Announce("? the app is in the background already");
                    }
                    else
                    {
                        Background();
                    }
                    break;
                case "foreground":
                    if (UIApplication.SharedApplication.ApplicationState != UIApplicationState.Background)
                    {
                        Announce("? the app is in the foreground already");
                    }
                    else
                    {
                        Foreground(null);
                    }
                    break;
                case "swipe":
                    Swipe(rest);
                    break;
                case "push":
                    Push(rest);
                    break;
                case "open":
                    Open(rest);
                    break;
                default:
                    Announce("? unknown action: " + line + " (tap <text>, type <field> <text>, return <field>, swipe left|right, back, wait <seconds>, background, foreground, push <json>, open <url>)");
                    break;
            }
        }

        static Item Find(IEnumerable<Item> items, string name)
        {
            var nth = Nth(ref name);
            // A control inside a tappable view is named by its own text, so the deepest match wins.
            var list = items.OrderByDescending(i => i.Depth).ToList();
            // A name of several lines is matched as printed, its lines joined by " / ".
            return list.Where(i => i.Names.Any(n => n != null && OneLine(n) == name)).ElementAtOrDefault(nth)
                ?? list.Where(i => i.Names.Any(n => n != null && string.Equals(OneLine(n), name, StringComparison.OrdinalIgnoreCase))).ElementAtOrDefault(nth)
                ?? list.Where(i => i.Names.Any(n => !string.IsNullOrEmpty(n) && OneLine(n).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)).ElementAtOrDefault(nth);
        }

        /// <summary>
        /// A name ending in " #n" stands for the nth control of that name, in screen order; cuts it
        /// off and gives n - 1 (0 without it).
        /// </summary>
        static int Nth(ref string name)
        {
            var hash = name.LastIndexOf(" #", StringComparison.Ordinal);
            if (hash < 0 || !int.TryParse(name.Substring(hash + 2), out var n) || n < 1)
            {
                return 0;
            }
            name = name.Substring(0, hash);
            return n - 1;
        }

        /// <summary>
        /// Delivers a touch on the view through the application's SendEvent: it begins, then ends,
        /// and the ended touch does the work.
        /// </summary>
        static void Touch(UIView view, Action action)
        {
            var app = UIApplication.SharedApplication;
            app.SendEvent(new UIEvent(new UITouch(view, UITouchPhase.Began, null)));
            app.SendEvent(new UIEvent(new UITouch(view, UITouchPhase.Ended, action)));
        }

        static void Tap(string name)
        {
            var item = Find(Screen(out _).Where(i => i.Touch != null).Concat(Notifications()), name);
            if (item == null)
            {
                Announce("? nothing to tap named \"" + name + "\"");
                return;
            }
            if (item.Outside)
            {
                item.Touch();
                return;
            }
            Touch(item.View, item.Touch);
        }

        /// <summary>
        /// The delivered notifications, opened outside the app's screens (not a touch on them).
        /// </summary>
        static IEnumerable<Item> Notifications()
        {
            var center = UserNotifications.UNUserNotificationCenter.Current;
            foreach (var notification in center.Delivered)
            {
                var content = notification.Request.Content;
                var item = new Item { Outside = true };
                item.Names.AddRange(new[] { content?.Title, content?.Body, $"{content?.Title}: {content?.Body}" });
                item.Touch = () =>
                {
                    if (UIApplication.SharedApplication.ApplicationState == UIApplicationState.Background)
                    {
                        Foreground(() => center.Open(notification));
                    }
                    else
                    {
                        center.Open(notification);
                    }
                };
                yield return item;
            }
        }

        /// <summary>
        /// A remote notification with the JSON payload arrives.
        /// </summary>
        static void Push(string json)
        {
            System.Text.Json.JsonElement payload;
            try
            {
                payload = System.Text.Json.JsonDocument.Parse(json).RootElement;
            }
            catch (System.Text.Json.JsonException)
            {
                payload = default;
            }
            if (payload.ValueKind != System.Text.Json.JsonValueKind.Object)
            {
                Announce("? push takes a JSON object");
                return;
            }
            UserNotifications.UNUserNotificationCenter.Current.Receive((NSDictionary)FromJson(payload));
        }

        /// <summary>
        /// A JSON value as the payload of a notification holds it: objects as dictionaries, arrays,
        /// texts, numbers and true/false.
        /// </summary>
        static NSObject FromJson(System.Text.Json.JsonElement value)
        {
            switch (value.ValueKind)
            {
                case System.Text.Json.JsonValueKind.Object:
                    var dictionary = new NSMutableDictionary();
                    foreach (var property in value.EnumerateObject())
                    {
                        dictionary[property.Name] = FromJson(property.Value);
                    }
                    return dictionary;
                case System.Text.Json.JsonValueKind.Array:
                    return NSArray.FromNSObjects(value.EnumerateArray().Select(FromJson).ToArray());
                case System.Text.Json.JsonValueKind.String:
                    return new NSString(value.GetString());
                case System.Text.Json.JsonValueKind.Number:
                    return value.TryGetInt64(out var whole) ? new NSNumber(whole) : new NSNumber(value.GetDouble());
                case System.Text.Json.JsonValueKind.True:
                case System.Text.Json.JsonValueKind.False:
                    return new NSNumber(value.GetBoolean());
                default:
                    return null;
            }
        }

        /// <summary>
        /// A link opened outside the app reaches the delegate as iOS hands it over.
        /// </summary>
        static void Open(string url)
        {
            var app = UIApplication.SharedApplication;
            var handler = app.Delegate as UIApplicationDelegate;
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                Announce("? open takes an absolute URL");
                return;
            }
            Action open = () =>
            {
                if (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp)
                {
                    handler?.ContinueUserActivity(app, new NSUserActivity(NSUserActivityType.BrowsingWeb) { WebPageUrl = new NSUrl(url) }, objects => { });
                }
                else
                {
                    handler?.OpenUrl(app, new NSUrl(url), new NSDictionary());
                }
            };
            if (app.ApplicationState == UIApplicationState.Background)
            {
                Foreground(open);
            }
            else
            {
                open();
            }
        }

        /// <summary>
        /// The user leaves the app, as iOS tells the delegate: resign active, enter the background.
        /// </summary>
        static void Background()
        {
            var app = UIApplication.SharedApplication;
            var handler = app.Delegate as UIApplicationDelegate;
            app.ApplicationState = UIApplicationState.Inactive;
            handler?.OnResignActivation(app);
            NSNotificationCenter.DefaultCenter.PostNotificationName(UIApplication.WillResignActiveNotification, null);
            app.ApplicationState = UIApplicationState.Background;
            handler?.DidEnterBackground(app);
            NSNotificationCenter.DefaultCenter.PostNotificationName(UIApplication.DidEnterBackgroundNotification, null);
        }

        /// <summary>
        /// The user comes back: enter the foreground, then (after what happens while still
        /// inactive) become active.
        /// </summary>
        static void Foreground(Action whileInactive)
        {
            var app = UIApplication.SharedApplication;
            var handler = app.Delegate as UIApplicationDelegate;
            app.ApplicationState = UIApplicationState.Inactive;
            handler?.WillEnterForeground(app);
            NSNotificationCenter.DefaultCenter.PostNotificationName(UIApplication.WillEnterForegroundNotification, null);
            whileInactive?.Invoke();
            app.ApplicationState = UIApplicationState.Active;
            handler?.OnActivated(app);
            NSNotificationCenter.DefaultCenter.PostNotificationName(UIApplication.DidBecomeActiveNotification, null);
        }

        /// <summary>
        /// Splits "field words text words": the longest leading words that name a field.
        /// </summary>
        static Item FindField(string rest, out string text)
        {
            var fields = Screen(out _).Where(i => i.Field != null && i.Touch != null).ToList();
            var words = rest.Split(' ');
            for (var n = words.Length; n >= 1; n--)
            {
                var name = string.Join(" ", words.Take(n));
                // "<field> #k <text>" types into the kth field of that name.
                var numbered = n < words.Length ? name + " " + words[n] : name;
                var nth = Nth(ref numbered);
                var skip = n < words.Length && numbered == name ? n + 1 : n;
                var item = fields.Where(i => i.Names.Any(x => x != null && string.Equals(x.Trim(), name, StringComparison.OrdinalIgnoreCase))).ElementAtOrDefault(nth);
                if (item != null || skip > n)
                {
                    text = string.Join(" ", words.Skip(skip));
                    return item;
                }
            }
            var partial = words.Length > 0 ? fields.FirstOrDefault(i => i.Names.Any(x => !string.IsNullOrEmpty(x) && x.IndexOf(words[0], StringComparison.OrdinalIgnoreCase) >= 0)) : null;
            text = string.Join(" ", words.Skip(1));
            return partial;
        }

        static void TypeText(string rest)
        {
            var item = FindField(rest, out var text);
            if (item == null)
            {
                Announce("? no field named in \"" + rest + "\"");
                return;
            }
            Touch(item.View, item.Touch);
            switch (item.Field)
            {
                case UITextField field:
                    if (field.IsFirstResponder)
                    {
                        field.Type(text);
                        field.ResignFirstResponder();
                    }
                    else
                    {
                        Announce("? the field does not take text");
                    }
                    break;
                case UITextView textView:
                    textView.Type(text);
                    textView.ResignFirstResponder();
                    break;
                case UIDatePicker picker:
                    if (picker.Enabled && DateTime.TryParseExact(text, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
                    {
                        picker.Date = (NSDate)date;
                        picker.SendActionForControlEvents(UIControlEvent.ValueChanged);
                    }
                    else
                    {
                        Announce("? the date picker takes a date as yyyy-MM-dd");
                    }
                    break;
            }
        }

        static void PressReturn(string name)
        {
            var item = FindField(name, out _);
            if (item?.Field is UITextField field)
            {
                if (!field.IsFirstResponder)
                {
                    Touch(item.View, item.Touch);
                }
                field.PressReturn();
            }
            else
            {
                Announce("? no text field named \"" + name + "\"");
            }
        }

        static void Swipe(string direction)
        {
            var pages = direction == "left" ? 1 : direction == "right" ? -1 : 0;
            var top = TopController();
            var scrollView = pages == 0 || top == null || TopPresented() is UIAlertController ? null : Sideways(top.View);
            if (scrollView == null)
            {
                Announce(pages == 0 ? "? swipe left or swipe right" : "? nothing on screen scrolls sideways");
                return;
            }
            scrollView.Swipe(pages);
        }

        /// <summary>
        /// The first visible view, in order, that scrolls sideways.
        /// </summary>
        static UIScrollView Sideways(UIView view)
        {
            if (!Shown(view))
            {
                return null;
            }
            if (view is UICollectionView collection ? collection.ScrollsSideways : view is UIScrollView scroll && !(view is UITableView) && scroll.ContentSize.Width > scroll.Bounds.Width)
            {
                return (UIScrollView)view;
            }
            return view.Subviews.Select(Sideways).FirstOrDefault(found => found != null);
        }

        static void Back()
        {
            var top = TopPresented();
            if (top is UIAlertController)
            {
                Announce("? an alert is showing: tap one of its actions");
                return;
            }
            if (top == null)
            {
                Announce("? no screen");
                return;
            }
            UINavigationController nav = null;
            for (var vc = top; vc != null;)
            {
                if (vc is UINavigationController n && n.ViewControllers.Length > 1)
                {
                    nav = n;
                }
                vc = vc switch
                {
                    UINavigationController n2 => n2.TopViewController,
                    UITabBarController t => t.SelectedViewController,
                    _ => null,
                };
            }
            if (nav != null)
            {
                if (nav.TopViewController.NavigationItem.HidesBackButton)
                {
                    Announce("? this screen has no back button");
                    return;
                }
                nav.PopViewController(true);
            }
            else if (top.PresentingViewController != null)
            {
                top.DismissViewController(true, null);
            }
            else
            {
                Announce("? nothing to go back to");
            }
        }
    }
}
