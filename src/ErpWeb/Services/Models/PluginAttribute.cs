/*
 * Describes UI plugins for view-model properties: each attribute pairs a PluginPropertyType with
 * an optional setting and a default, and one property may carry several.
 */
using System;

namespace ErpWeb.Services.Models
{
    public enum PluginPropertyType
    {
        Text,
        Number,
        Date,
        DateTimePicker,
        Label,
        Icon,
        ReadOnly,
        HiddenField
    }

    /// <summary>A plugin that a property takes in the UI, with its setting (icon class, format...).</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class PluginAttribute : Attribute
    {
        /// <summary>
        /// Leaves Value null; only the two-argument constructor sets it.
        /// </summary>
        public PluginAttribute(PluginPropertyType propertyType)
        {
            PropertyType = propertyType;
        }

        public PluginAttribute(PluginPropertyType propertyType, string value)
        {
            PropertyType = propertyType;
            Value = value;
        }

        public PluginPropertyType PropertyType { get; private set; }

        public string Value { get; private set; }

        /// <summary>
        /// The only property that can be set as a named argument where the attribute is applied.
        /// </summary>
        public object DefaultValue { get; set; }
    }
}
