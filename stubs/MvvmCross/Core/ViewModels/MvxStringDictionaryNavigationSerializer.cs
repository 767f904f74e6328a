// Stand-in for MvvmCross (not served here): a navigation parameter object to and from the string
// dictionary of a bundle (one entry per public property of a simple type).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Core;

namespace MvvmCross.ViewModels
{
    public class MvxStringDictionaryNavigationSerializer
    {
        private readonly MvxStringToTypeParser _parser = new MvxStringToTypeParser();

        public IDictionary<string, string> Serialize(object parameter)
        {
            var data = new Dictionary<string, string>();
            if (parameter == null)
                return data;
            foreach (var property in parameter.GetType().GetProperties().Where(p => p.CanRead && _parser.TypeSupported(p.PropertyType)))
                data[property.Name] = Convert.ToString(property.GetValue(parameter), CultureInfo.InvariantCulture);
            return data;
        }

        public object Deserialize(Type type, IDictionary<string, string> data)
        {
            if (_parser.TypeSupported(type))
                return _parser.ReadValue(data.Values.FirstOrDefault(), type, type.Name);
            var result = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite && _parser.TypeSupported(p.PropertyType)))
            {
                var entry = data.FirstOrDefault(d => string.Equals(d.Key, property.Name, StringComparison.OrdinalIgnoreCase));
                if (entry.Key != null)
                    property.SetValue(result, _parser.ReadValue(entry.Value, property.PropertyType, property.Name));
            }
            return result;
        }
    }
}
