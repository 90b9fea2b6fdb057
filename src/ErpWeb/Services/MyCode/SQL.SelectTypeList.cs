using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Lists of model objects read by SQL, for models that name their type at run time.
    /// </summary>
    public static partial class SQL
    {
        /// <summary>The query of JobSupplies rows as CRUD.JobSupplies.cs writes it out, which callers extend with " and ..." conditions.</summary>
        public const string JobSupplies = "SELECT JobSupplies.* FROM JobSupplies WHERE 1 = 1";

        /// <summary>The row commands of the data procedures, after "row": rowFirst, rowLast, rowPrevious, rowNext.</summary>
        public static class Pointer
        {
            public const string First = "First";
            public const string Last = "Last";
            public const string Previous = "Previous";
            public const string Next = "Next";
        }

        /// <summary>
        /// The rows of sql as a List&lt;itemType&gt; (columns set the properties of the same name; case ignored).
        /// callerType is the model that asks for the list.
        /// </summary>
        public static IList SelectTypeList(Type itemType, string sql, Type callerType)
        {
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo property in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanWrite && property.GetIndexParameters().Length == 0 && !properties.ContainsKey(property.Name))
                    properties.Add(property.Name, property);
            using (SqlDataReader reader = Utils.W(sql))
            {
                while (reader.Read())
                {
                    object item = Activator.CreateInstance(itemType);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property;
                        if (reader.IsDBNull(i) || !properties.TryGetValue(reader.GetName(i), out property))
                            continue;
                        object value = reader.GetValue(i);
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        if (type.IsEnum)
                            value = Enum.ToObject(type, value);
                        else if (!type.IsInstanceOfType(value))
                            value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                        property.SetValue(item, value);
                    }
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
