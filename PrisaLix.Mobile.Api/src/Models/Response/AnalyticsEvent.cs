/*
 * Holds one analytics event: the name, section, sub-section and label are fixed when it is built,
 * while variables and products stay mutable through calls that return the same instance for
 * chaining.
 */
using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// An analytics event with its section, label and variables (and the products it names).
    /// </summary>
    public sealed class AnalyticsEvent
    {
        public AnalyticsEvent(string name, string section = null, string subSection = null, string label = null)
        {
            Name = name;
            Section = section;
            SubSection = subSection;
            Label = label;
        }

        public string Name { get; }

        public string Section { get; }

        public string SubSection { get; }

        public string Label { get; }

        public Dictionary<string, string> Variables { get; } = new Dictionary<string, string>();

        public List<string> Products { get; } = new List<string>();

        public static AnalyticsEvent Create(string name) => new AnalyticsEvent(name);

        /// <summary>
        /// The indexer sets the key, so a repeated key replaces its earlier value instead of
        /// throwing.
        /// </summary>
        public AnalyticsEvent Add(string key, string value)
        {
            Variables[key] = value;
            return this;
        }

        public AnalyticsEvent WithVariable(string key, string value) => Add(key, value);

        /// <summary>
        /// Empties the existing list in place and keeps the same list object.
        /// </summary>
        public AnalyticsEvent ClearProducts()
        {
            Products.Clear();
            return this;
        }
    }
}
