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
            Assert.Equal("Do not show again.", AppSession.AppResources.GetString("Text_DoNotShowAgainMessage"));
            Assert.Equal(AppSession.AppResources.GetString("Text_DoNotShowAgainMessage"), TextConstants.Text_DoNotShowAgainMessage);
            Assert.Equal("COVID-19 Relief", TextConstants.Notification_Title_CovidEmergency);
            Assert.Equal("Cancel", TextConstants.Alert_Button_Cancel);
        }
    }
}
