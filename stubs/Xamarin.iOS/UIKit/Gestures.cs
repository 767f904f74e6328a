// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: gesture recognizers. A tap recognizer
// fires when the device touches its view (`tap`); the others only keep their settings.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public delegate bool UIGestureProbe(UIGestureRecognizer recognizer);

    public delegate bool UITouchEventArgs(UIGestureRecognizer recognizer, UITouch touch);

    public delegate bool UIGesturesProbe(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer);

    public class UIGestureRecognizer : NSObject
    {
        readonly List<Action> _actions = new List<Action>();

        public UIGestureRecognizer()
        {
        }

        public UIGestureRecognizer(Action action)
        {
            AddTarget(action);
        }

        public UIGestureRecognizer(NSObject target, Selector action)
        {
            AddTarget(target, action);
        }

        public virtual UIView View { get; internal set; }

        public virtual UIGestureRecognizerState State { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public virtual bool CancelsTouchesInView { get; set; } = true;

        public virtual bool DelaysTouchesBegan { get; set; }

        public virtual bool DelaysTouchesEnded { get; set; } = true;

        /// <summary>
        /// A fixed count here, 0 while the state is Possible and 1 otherwise, whereas UIKit reports
        /// how many touches the gesture actually involves.
        /// </summary>
        public virtual nuint NumberOfTouches => State == UIGestureRecognizerState.Possible ? 0u : 1u;

        public UIGestureProbe ShouldBegin { get; set; }

        public UITouchEventArgs ShouldReceiveTouch { get; set; }

        public UIGesturesProbe ShouldRecognizeSimultaneously { get; set; }

        public virtual IUIGestureRecognizerDelegate Delegate { get; set; }

        public virtual NSObject AddTarget(Action action)
        {
            _actions.Add(action);
            return new Token(action);
        }

        public virtual void AddTarget(NSObject target, Selector action)
        {
            _actions.Add(() => action.Send(target, this));
        }

        public virtual void RemoveTarget(NSObject token)
        {
            if (token is Token t)
            {
                _actions.Remove(t.Action);
            }
        }

        public virtual CGPoint LocationInView(UIView view)
        {
            // Gives the centre of the recognizer's view converted to the given view, not the point
            // the touch landed on as in UIKit; with no view it is CGPoint.Empty.
            return View == null ? CGPoint.Empty : View.ConvertPointToView(new CGPoint(View.Bounds.GetMidX(), View.Bounds.GetMidY()), view);
        }

        /// <summary>
        /// Does nothing here, so this recognizer never waits for the other one to fail, unlike
        /// UIKit.
        /// </summary>
        public virtual void RequireGestureRecognizerToFail(UIGestureRecognizer otherGestureRecognizer)
        {
        }

        public virtual void Reset()
        {
        }

        internal virtual bool RecognizesTap => false;

        /// <summary>
        /// A tap on the view: asks the recognizer's probes, then recognizes and runs its actions.
        /// </summary>
        internal bool Recognize(UITouch touch)
        {
            if (!Enabled || (ShouldReceiveTouch != null && !ShouldReceiveTouch(this, touch)) || (ShouldBegin != null && !ShouldBegin(this)))
            {
                return false;
            }
            var probe = Delegate as UIGestureRecognizerDelegate;
            if (probe != null && (!probe.ShouldReceiveTouch(this, touch) || !probe.ShouldBegin(this)))
            {
                return false;
            }
            State = UIGestureRecognizerState.Recognized;
            foreach (var action in _actions.ToArray())
            {
                action();
            }
            State = UIGestureRecognizerState.Possible;
            Reset();
            return true;
        }

        sealed class Token : NSObject
        {
            public Token(Action action)
            {
                Action = action;
            }

            public Action Action { get; }
        }
    }

    public interface IUIGestureRecognizerDelegate
    {
    }

    public class UIGestureRecognizerDelegate : NSObject, IUIGestureRecognizerDelegate
    {
        public virtual bool ShouldBegin(UIGestureRecognizer recognizer) => true;

        public virtual bool ShouldReceiveTouch(UIGestureRecognizer recognizer, UITouch touch) => true;

        public virtual bool ShouldRecognizeSimultaneously(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer) => false;
    }

    public class UITapGestureRecognizer : UIGestureRecognizer
    {
        public UITapGestureRecognizer()
        {
        }

        public UITapGestureRecognizer(Action action)
            : base(action)
        {
        }

        public UITapGestureRecognizer(Action<UITapGestureRecognizer> action)
        {
            AddTarget(() => action(this));
        }

        public UITapGestureRecognizer(NSObject target, Selector action)
            : base(target, action)
        {
        }

        public virtual nuint NumberOfTapsRequired { get; set; } = 1;

        public virtual nuint NumberOfTouchesRequired { get; set; } = 1;

        internal override bool RecognizesTap => NumberOfTapsRequired <= 1;
    }
}
