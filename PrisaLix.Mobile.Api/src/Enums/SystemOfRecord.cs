/*
 * System of record with a single member, SunUS, whose Description matches.
 */
using System.ComponentModel;

namespace PrisaLix.Mobile.Api.Enums
{
    public enum SystemOfRecord
    {
        [Description("SunUS")]
        SunUS
    }
}
