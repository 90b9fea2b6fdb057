using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A named value passed to a query or to a web API service.
    /// </summary>
    public class SqlParam
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public SqlParam(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// The parameter as a web API argument: "name|type|value" (APIRestClient.GeAsync).
        /// </summary>
        public override string ToString()
        {
            return Name + "|" + (Value == null ? "String" : Value.GetType().Name) + "|" + Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The parameters as web API arguments.
        /// </summary>
        public static string[] Arguments(SqlParam[] parameters)
        {
            return parameters.Select(p => p.ToString()).ToArray();
        }

        /// <summary>
        /// The values as the SQL parameters @0, @1 ... in their order (null as DBNull).
        /// </summary>
        public static SqlParameter[] PrepareSqlParam(params object[] values)
        {
            return values.Select((v, i) => new SqlParameter("@" + i.ToString(CultureInfo.InvariantCulture), v ?? DBNull.Value)).ToArray();
        }
    }
}
