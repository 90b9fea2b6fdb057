using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs sql (a query of EntryIDs) and gives the first EntryID it finds in duplicateEntryID (0 when there is none).
        /// </summary>
        public static bool CheckForDuplicate(string sql, out int duplicateEntryID)
        {
            duplicateEntryID = 0;
            using (SqlDataReader reader = W(sql))
            {
                if (reader.Read() && !reader.IsDBNull(0))
                    duplicateEntryID = Convert.ToInt32(reader.GetValue(0));
            }
            return duplicateEntryID > 0;
        }

        /// <summary>
        /// The text that stands for an empty value of the named type in url parameters: none.
        /// </summary>
        public static string Sm_GetEmptyString(string typeName)
        {
            return string.Empty;
        }

        /// <summary>
        /// The base url of the OData service (appSettings key ODataServiceUrl).
        /// </summary>
        public static string ODataServiceUrl
        {
            get { return GetConfigValue("ODataServiceUrl"); }
        }

        /// <summary>
        /// GETs url and reads its JSON answer as T.
        /// </summary>
        public static async Task<T> HttpGet<T>(string url)
        {
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                string json = await client.GetStringAsync(url);
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
        }

        /// <summary>
        /// A filter ready to stand before more conditions: "(filter) AND", or nothing when it is empty.
        /// </summary>
        public static string SqlSafe(string sqlFilter)
        {
            return string.IsNullOrWhiteSpace(sqlFilter) ? "" : "(" + sqlFilter + ") AND";
        }

        /// <summary>
        /// Defaults of session ids by their type (GetSessionValue(key, IDType.String)).
        /// </summary>
        public static class IDType
        {
            public const string String = "";
        }

        /// <summary>
        /// The items that meet filter, as a collection. filter holds conditions "Property-op-value" joined by '&amp;'
        /// (op: eq, ne, gt, ge, lt, le, contains); an empty filter keeps every item.
        /// </summary>
        public static Task<System.Collections.Generic.ICollection<T>> CollAsync<T>(System.Collections.Generic.IEnumerable<T> items, string filter)
        {
            System.Collections.Generic.IEnumerable<T> result = items;
            if (!string.IsNullOrWhiteSpace(filter))
            {
                foreach (string condition in filter.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = condition.Trim().Split(new[] { '-' }, 3);
                    if (parts.Length != 3)
                        throw new ArgumentException("A filter condition must read Property-op-value: " + condition, "filter");
                    System.Reflection.PropertyInfo property = typeof(T).GetProperty(parts[0]);
                    if (property == null)
                        throw new ArgumentException(typeof(T).Name + " has no property " + parts[0], "filter");
                    string op = parts[1].ToLowerInvariant();
                    string text = parts[2];
                    result = result.Where(item => CollCompare(property.GetValue(item, null), op, text)).ToList();
                }
            }
            return Task.FromResult<System.Collections.Generic.ICollection<T>>(result.ToList());
        }

        private static bool CollCompare(object value, string op, string text)
        {
            if (op == "contains")
                return value != null && Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            int order;
            if (value == null)
                order = text.Length == 0 || text == "null" ? 0 : -1;
            else
            {
                Type type = Nullable.GetUnderlyingType(value.GetType()) ?? value.GetType();
                object other = Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
                order = value is IComparable ? ((IComparable)value).CompareTo(other) : (Equals(value, other) ? 0 : 1);
            }
            switch (op)
            {
                case "eq": return order == 0;
                case "ne": return order != 0;
                case "gt": return order > 0;
                case "ge": return order >= 0;
                case "lt": return order < 0;
                case "le": return order <= 0;
                default: throw new ArgumentException("Unknown filter operator " + op, "op");
            }
        }

        /// <summary>
        /// The name of the database of the DefaultConnection (where the data procedures stand).
        /// </summary>
        public static string SysDataSP
        {
            get { return new SqlConnectionStringBuilder(GetDataSource()).InitialCatalog; }
        }

        /// <summary>
        /// The schema of the data procedures.
        /// </summary>
        public const string SysSchema = "dbo";

        /// <summary>Texts of the url-parameter and JSON forms of the model classes.</summary>
        public const string QST = "?";
        public const string JSON_KEY_VALUE_SEP = ":";
        public const string JSON_CLIENT_CLOSE = ")" + AMP;
        public const string NEW_LINE = "\n";
        public const string NEW_LINE_REPLACE = "\\n";

        /// <summary>Values of the @ActionType parameter of the data procedures (SQL literals).</summary>
        public const string SqlActionTypeValueForSearching = "'SEARCH'";
        public const string SqlActionTypeValueForRowFirst = "'ROWFIRST'";
        public const string SqlActionTypeValueForRowLast = "'ROWLAST'";
        public const string SqlActionTypeValueForRowPrevious = "'ROWPREVIOUS'";
        public const string SqlActionTypeValueForRowNext = "'ROWNEXT'";
    }
}
