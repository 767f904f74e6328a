/*
 * Chat bot providers, each tied by JsonStringValue to the lowercase string used in JSON.
 */
using PrisaLix.Mobile.Api.Utils;

namespace PrisaLix.Mobile.Core.Enums
{
    [HasJsonStringValue]
    public enum ChatBotAppId
    {
        [JsonStringValue("twilio")]
        Twilio,

        [JsonStringValue("apple")]
        Apple
    }
}
