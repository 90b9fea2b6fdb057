using System;
using System.Globalization;
using System.Reflection;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Reads the values of records' properties by name, for filters given as name/value text.
    /// </summary>
    public static class SessionsController
    {
        /// <summary>
        /// The value of item's public property propertyName (case ignored) as text (invariant culture); null when item
        /// is null, has no such property or the value is null.
        /// </summary>
        public static string getValueByString(object item, string propertyName)
        {
            if (item == null || string.IsNullOrEmpty(propertyName))
                return null;
            PropertyInfo property = item.GetType().GetProperty(propertyName.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || property.GetIndexParameters().Length != 0)
                return null;
            object value = property.GetValue(item);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
