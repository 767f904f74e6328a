/*
 * A bordered row with a heading-styled label on the left and a haptic switch on the right, both
 * built and constrained in each constructor. One constructor also sets the label text and adds the
 * row to a parent at a given top margin. Another tags both parts with accessibility identifiers
 * built from the ids it is given.
 */
using System;
using UIKit;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Models.Constants;
using PrisaLix.Mobile.iOS.Style.Heading;
using PrisaLix.Mobile.Models;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class LabelAndSwitchView : BorderedView
    {
        public UILabel Label;
        public HapticUISwitch Switch;

        public LabelAndSwitchView()
        {
            CreateView();
            CreateConstraints();
        }

        /// <summary>
        /// Made inside the parent with the given label text and top margin.
        /// </summary>
        public LabelAndSwitchView(string labelText, nfloat topMargin, UIView parent)
            : this()
        {
            // This works because : this() has already created the label and switch before the body
            // runs.
            Label.Text = labelText;
            ParentedViews.AddTo(this, topMargin, null, parent);
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so it repeats both build calls
        /// before the identifiers can be set.
        /// </summary>
        public LabelAndSwitchView(string labelId, string switchId)
        {
            CreateView();
            CreateConstraints();
            Label.AccessibilityIdentifier = AccessibilityIdConstants.CreateId(labelId);
            Switch.AccessibilityIdentifier = AccessibilityIdConstants.CreateId(switchId);
        }

        private void CreateView()
        {
            Label = HeadingStyleHelper.GetFormattedHeadingStyle(HeadingStyleType.HeadingFour);
            Label.TranslatesAutoresizingMaskIntoConstraints = false;

            // The haptic engine is resolved from the MvvmCross IoC container while the view is
            // being built, so the container has to be set up before any instance is made.
            Switch = new HapticUISwitch()
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                _hapticEngine = MvvmCross.Mvx.IoCProvider.Resolve<PrisaLix.Mobile.Core.Interfaces.IHapticEngine>()
            };

            // Both parts must be subviews before CreateConstraints runs, since its constraints
            // relate them to this view and to each other.
            AddSubviews(Label, Switch);
        }


        private void CreateConstraints()
        {
            // The switch is fixed at 61 wide (and equal to itself); the label sits to its left,
            // so the constraints can all hold.
            this.AddConstraints(
                Label.AtTopOf(this).Plus(PaddingConstants.Default),
                Switch.WithSameCenterY(Label).Plus(PaddingConstants.Small),
                Label.Height().GreaterThanOrEqualTo((nfloat)(44.0)),
                Switch.AtRightOf(this).Minus(PaddingConstants.Default),
                Switch.WithSameWidth(Switch),
                Switch.Width().EqualTo((nfloat)(61.0)),
                Switch.Height().EqualTo((nfloat)(36.0)),
                Label.ToLeftOf(Switch).Minus(PaddingConstants.Default)
            );
        }
    }
}
