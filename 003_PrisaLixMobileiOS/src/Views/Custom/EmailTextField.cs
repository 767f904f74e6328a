/*
 * A padded text field that sets its background to the list-row colour when editing starts. While
 * the text changes, it clears its border colour once the text matches an e-mail pattern.
 */
using System.Text.RegularExpressions;
using PrisaLix.Mobile.iOS.Style;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class EmailTextField : PaddedTextField
    {
        private UIColor _borderline;

        /// <summary>
        /// The colour of the field's border.
        /// </summary>
        private UIColor Borderline
        {
            get => _borderline;
            set
            {
                _borderline = value;
                // A null colour leaves the layer without a border colour.
                Layer.BorderColor = value?.CGColor;
            }
        }

        private void Initialize()
        {
            EditingDidBegin += (sender, e) =>
            {
                BackgroundColor = MobileStyle.WhiteListRowColor;
            };

            EditingChanged += (sender, e) =>
            {
                var regex = new Regex(@"^[a-zA-Z0-9.!#$%&'*+/=?^_`{|}~-]+@[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?(?:\.[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?)*$");
                // Text that does not match keeps the current border colour, and a match clears it.
                // The pattern needs one @, a local part of allowed symbols, and dot-separated
                // domain labels of 1 to 63 characters that start and end with a letter or digit.
                Borderline = !regex.IsMatch(Text) ? Borderline : UIColor.Clear;
            };
        }
    }
}
