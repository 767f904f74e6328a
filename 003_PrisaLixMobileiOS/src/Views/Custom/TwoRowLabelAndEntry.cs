/*
 * A two-row form field: a heading label sits at the top left, and the bottom row has a padded text
 * entry on the left and a title-styled label on the right. Everything is built and constrained
 * once in the constructor, and the parts are exposed as read-only fields. OuterContainer refers to
 * the view itself.
 */
using PrisaLix.Mobile.iOS.Style;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Style.Heading;
using PrisaLix.Mobile.Models.Constants;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoRowLabelAndEntry : UIView
    {
        public readonly UIView OuterContainer;

        public readonly UILabel TopRowLabel;
        public readonly PaddedTextField BottomRowEntry;
        public readonly UILabel BottomRowRightColumnEntry;

        public TwoRowLabelAndEntry(string leftCol, string bottomRowPlaceholder, string bottomRowText = "", string bottomRowRightColText = "")
        {
            var mobileStyle = MobileStyle.BaseTheme;
            TopRowLabel = HeadingStyleHelper.GetFormattedHeadingStyle(HeadingStyleType.HeadingFour);
            TopRowLabel.Text = leftCol;
            // The entry gets a navigation accessory toolbar and capitalises each word. Both bottom
            // texts default to empty strings.
            var bottomRowEntry = new PaddedTextField()
            {
                InputAccessoryView = AccessoryToolBarHelper.CreateNavigationAccessoryToolbar(),
                Placeholder = bottomRowPlaceholder,
                AutocapitalizationType = UITextAutocapitalizationType.Words,
                Text = bottomRowText,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            // Make PaddedTextField not be a first responder so that the keyboard has
            // the ability to transition from a text field to the next when using the accessory view.
            bottomRowEntry.ResignFirstResponder();
            BottomRowEntry = bottomRowEntry;

            var bottomRowRightColumnEntry = new UILabel()
            {
                Text = bottomRowRightColText,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };
            // Uses the base theme's title style, so the right-column label does not match the
            // entry's look.
            mobileStyle.StyleLabel().SetTitleStyle(bottomRowRightColumnEntry);
            BottomRowRightColumnEntry = bottomRowRightColumnEntry;

            OuterContainer = this;
            AddSubviews(TopRowLabel, BottomRowEntry, BottomRowRightColumnEntry);

            // The top label is pinned top-left and the two bottom views to the bottom edge, left
            // and right. Each is inset by the default padding.
            this.AddConstraints(
                TopRowLabel.AtLeftOf(this).Plus(PaddingConstants.Default),
                TopRowLabel.AtTopOf(this).Plus(PaddingConstants.Default),
                BottomRowEntry.AtBottomOf(this).Minus(PaddingConstants.Default),
                BottomRowEntry.AtLeftOf(this).Plus(PaddingConstants.Default),
                BottomRowRightColumnEntry.AtBottomOf(this).Minus(PaddingConstants.Default),
                BottomRowRightColumnEntry.AtRightOf(this).Minus(PaddingConstants.Default)
            );
        }

        public void SetAccessibilityIDs(string topLabelAccesssibilityID, string bottomFieldAccessibilityID, string bottomRightFieldAccessibilityID = null)
        {
            TopRowLabel.AccessibilityIdentifier = topLabelAccesssibilityID;
            BottomRowEntry.AccessibilityIdentifier = bottomFieldAccessibilityID;
            // The right-column identifier is set only when one is given, while the other two are
            // always assigned, even when null.
            if (bottomRightFieldAccessibilityID != null)
                BottomRowRightColumnEntry.AccessibilityIdentifier = bottomRightFieldAccessibilityID;
        }
    }
}
