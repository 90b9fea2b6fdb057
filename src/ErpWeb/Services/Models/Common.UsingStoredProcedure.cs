/*
 * Calls a stored procedure and maps each returned row onto a new object, matching column names to
 * writable properties and converting values to the property types. The property map is built once
 * per call by reflection. One connection and command are then opened, used and disposed within the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>Carriage return and line feed.</summary>
        public const string CRLF = "\r\n";

        /// <summary>
        /// Runs a stored procedure with the given parameters (names with or without @, values as text, null for SQL
        /// null) and returns its rows as T objects (columns set the properties of the same name; case ignored).
        /// queryName names the query for the log of a failure.
        /// </summary>
        public static async Task<ICollection<T>> UsingStoredProcedure<T>(string procedureName, string queryName, string[] parameterNames, string[] parameterValues) where T : new()
        {
            List<T> list = new List<T>();
            // Keys ignore case, so a column named Name fills a property NAME. Read-only and
            // indexer properties are left out, and when two properties share a name, the first one
            // found is kept.
            Dictionary<string, System.Reflection.PropertyInfo> properties = new Dictionary<string, System.Reflection.PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Reflection.PropertyInfo property in typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                if (property.CanWrite && property.GetIndexParameters().Length == 0 && !properties.ContainsKey(property.Name))
                    properties.Add(property.Name, property);
            try
            {
                using (SqlConnection connection = ErpWeb.Services.MyCode.Utils.NewConnection())
                using (SqlCommand command = new SqlCommand(procedureName, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // A CommandTimeout of 0 means the command waits without limit.
                    command.CommandTimeout = 0;
                    for (int i = 0; i < parameterNames.Length; i++)
                    {
                        string name = parameterNames[i].StartsWith("@") ? parameterNames[i] : "@" + parameterNames[i];
                        // When parameterValues is null or shorter than parameterNames, each
                        // missing value becomes DBNull, like an explicit null; values past the
                        // last name are never read.
                        object value = parameterValues == null || i >= parameterValues.Length || parameterValues[i] == null ? DBNull.Value : parameterValues[i];
                        command.Parameters.AddWithValue(name, value);
                    }
                    await connection.OpenAsync();
                    using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            T item = new T();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                System.Reflection.PropertyInfo property;
                                // A SQL null, or a column with no matching property, is skipped,
                                // so the property keeps what the parameterless constructor gave
                                // it.
                                if (reader.IsDBNull(i) || !properties.TryGetValue(reader.GetName(i), out property))
                                    continue;
                                object value = reader.GetValue(i);
                                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                                // An integer column maps to an enum property through
                                // Enum.ToObject. Other mismatches go through Convert.ChangeType
                                // with the invariant culture, so an int column holding 3 becomes
                                // 3m in a decimal property. A conversion that fails throws into
                                // the catch below.
                                if (type.IsEnum)
                                    value = Enum.ToObject(type, value);
                                else if (!type.IsInstanceOfType(value))
                                    value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                                property.SetValue(item, value);
                            }
                            list.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the procedure and query names, then rethrown with its
                // stack unchanged, so callers still receive it.
                ErpWeb.Services.MyCode.Utils.LogError(ex, procedureName + " " + queryName);
                throw;
            }
            return list;
        }
    }
}
