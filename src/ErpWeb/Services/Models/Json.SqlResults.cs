using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>SQL results as JSON, read by ChatBotClient.cs.</summary>
    public static class Json
    {
        /// <summary>Runs sql and returns its rows.</summary>
        public static Task<DataTable> EXEC_SQL(string sql)
        {
            return ErpWeb.Services.MyCode.Utils.GetDTAsync(sql);
        }

        /// <summary>The rows of a table as a JSON array of objects (column name: value).</summary>
        public static string ContentAsJson(this DataTable table)
        {
            return JsonConvert.SerializeObject(table);
        }

        /// <summary>
        /// Turns the UTC dates (DateTime and DateTime? properties) of the items into local dates, as JSON text gives
        /// them in UTC; returns the items.
        /// </summary>
        public static ICollection<T> ReplaceDates<T>(this ICollection<T> items)
        {
            if (items == null)
                return null;
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if ((property.PropertyType != typeof(DateTime) && property.PropertyType != typeof(DateTime?)) || !property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                    continue;
                foreach (T item in items)
                {
                    object value = property.GetValue(item);
                    if (value != null && ((DateTime)value).Kind == DateTimeKind.Utc)
                        property.SetValue(item, ((DateTime)value).ToLocalTime());
                }
            }
            return items;
        }
    }
}
