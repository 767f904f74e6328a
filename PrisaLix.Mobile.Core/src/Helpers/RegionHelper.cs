/*
 * A sealed helper class that can be instantiated and declares no members.
 */
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Helpers
{
    public sealed class RegionHelper
    {
    }
}
