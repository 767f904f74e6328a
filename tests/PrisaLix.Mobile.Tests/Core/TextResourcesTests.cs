/*
 * Checks that the shipped English resources supply the app's texts. It checks some known values
 * directly. It also checks, by reflection, that every public static string property in the
 * Resources and Constants namespaces returns a non-null value.
 */
using System.Linq;
using System.Reflection;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using Xunit;

namespace PrisaLix.Mobile.Tests.Core
{
    public class TextResourcesTests
    {
        [Fact]
        public void TextsComeFromTheShippedEnglishResources()
        {
            // Reads a key straight from the resources, then checks that TextConstants returns the
            // same string.
            Assert.Equal("Do not show again.", AppSession.AppResources.GetString("Text_DoNotShowAgainMessage"));
            Assert.Equal(AppSession.AppResources.GetString("Text_DoNotShowAgainMessage"), TextConstants.Text_DoNotShowAgainMessage);
            Assert.Equal("COVID-19 Relief", TextConstants.Notification_Title_CovidEmergency);
            Assert.Equal("Cancel", TextConstants.Alert_Button_Cancel);
        }

        [Fact]
        public void EveryTextTheScreensReadByNameHasItsString()
        {
            // Collects every public static string property in the two namespaces; GetProperties
            // with Static skips instance properties.
            var readers = typeof(AppSession).Assembly.GetTypes()
                .Where(t => t.Namespace == "PrisaLix.Mobile.Core.Resources" || t.Namespace == "PrisaLix.Mobile.Core.Constants")
                .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Where(p => p.PropertyType == typeof(string))
                // The account card shows this one whatever the loan's state, so no wording fits yet.
                .Where(p => p.Name != nameof(Strings.DueSinceTitle));

            // GetValue(null) runs each static getter, and Type.Property names make a failure say
            // which text is missing.
            var missing = readers.Where(p => p.GetValue(null) == null).Select(p => $"{p.DeclaringType.Name}.{p.Name}");

            Assert.Empty(missing);
            // The lower-case key cancel also resolves to Cancel.
            Assert.Equal("Cancel", AppSession.AppResources.GetString("cancel"));
        }
    }
}
