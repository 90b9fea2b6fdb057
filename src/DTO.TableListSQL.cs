using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the query and maps every row into a new record of the given type: each public writable property takes the
        /// column of the same name (case ignored), a missing column or a DBNull leaves the property at its default. The
        /// callers cast the list to the record type (result.Cast&lt;AddressLocationAmenity&gt;()).
        /// </summary>
        public static async Task<List<object>> TableListSQLAsync(Type recordType, string sql)
        {
            List<object> s = new List<object>();
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return s;
                Dictionary<string, int> columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < rdr.FieldCount; i++)
                    if (!columns.ContainsKey(rdr.GetName(i))) columns.Add(rdr.GetName(i), i);
                PropertyInfo[] props = recordType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                while (rdr.Read())
                {
                    object rec = Activator.CreateInstance(recordType);
                    foreach (PropertyInfo prop in props)
                    {
                        int i;
                        if (!prop.CanWrite || prop.GetIndexParameters().Length > 0 || !columns.TryGetValue(prop.Name, out i) || rdr.IsDBNull(i)) continue;
                        Type t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                        object v = rdr.GetValue(i);
                        prop.SetValue(rec, t.IsInstanceOfType(v) ? v : (t.IsEnum ? Enum.ToObject(t, v) : Convert.ChangeType(v, t)), null);
                    }
                    s.Add(rec);
                }
            }
            return s;
        }
    }
}
