/*
 * Marks properties that BrandedAppSetting scans by reflection to register as brand-following
 * children.
 */
using System;

namespace PrisaLix.Mobile.Models.AppSettings.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BrandedChildAttribute : Attribute { }
}
