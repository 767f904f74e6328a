// Stand-in for MvvmCross (not served here): settings, and reading typed values from the strings
// of a navigation bundle.
using System;
using System.ComponentModel;
using System.Globalization;

namespace MvvmCross.Core
{
    public interface IMvxSettings
    {
        bool AlwaysRaiseInpcOnUserInterfaceThread { get; set; }
    }

    public class MvxSettings : IMvxSettings
    {
        public bool AlwaysRaiseInpcOnUserInterfaceThread { get; set; } = true;
    }

    public class MvxStringToTypeParser
    {
        public bool TypeSupported(Type targetType)
        {
            var type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            return type == typeof(string) || type.IsEnum || type.IsPrimitive || type == typeof(decimal)
                   || type == typeof(Guid) || type == typeof(DateTime) || type == typeof(DateTimeOffset);
        }

        public object ReadValue(string rawValue, Type targetType, string fieldOrParameterName)
        {
            var type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (rawValue == null)
                return targetType.IsValueType && Nullable.GetUnderlyingType(targetType) == null ? Activator.CreateInstance(targetType) : null;
            if (type == typeof(string))
                return rawValue;
            if (type.IsEnum)
                return Enum.Parse(type, rawValue, true);
            // A value that does not parse throws FormatException here. MvvmCross's parsers log the
            // failure and return the type's default instead.
            try
            {
                return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, rawValue);
            }
            catch (Exception e)
            {
                throw new FormatException($"Cannot read '{rawValue}' as {type.Name} for {fieldOrParameterName}", e);
            }
        }
    }
}
