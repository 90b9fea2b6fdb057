using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Dapper;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The [Table] attribute of the model's class (its table name and schema), or null when the class has none.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.Schema.TableAttribute GetTableAttribute(this object model)
        {
            return (System.ComponentModel.DataAnnotations.Schema.TableAttribute)Attribute.GetCustomAttribute(model.GetType(), typeof(System.ComponentModel.DataAnnotations.Schema.TableAttribute), true);
        }

        /// <summary>
        /// A carriage return (ToString turns it, like Common.CRLF, into ^n).
        /// </summary>
        public const string cr = "\r";

        /// <summary>
        /// Two pipe characters.
        /// </summary>
        public const string TwoPipes = "||";

        /// <summary>
        /// The pieces of a model's parameter text (ToStringUrlParameters): it opens with ParamSeparator, separates
        /// its fields with AMP and closes with ParamSeparatorEnd; a missing value is written ErpNull. The JSON
        /// forms (ToString, ToStringJson) put the JSON pieces in their place.
        /// </summary>
        public const string ParamSeparator = "?";
        public const string ParamSeparatorJSON = "{";
        public const string ParamSeparatorEnd = "}";
        public const string FieldSeparatorJSON = ", ";
        public const string ErpNull = "null";
        public const string ErpNullJSON = "null";

        /// <summary>
        /// The connection string of the application's database, the first argument of SelectWhereAsync.
        /// </summary>
        public static string _db0R => GetDataSource();

        /// <summary>
        /// Whether a text column is converted (to cs1024) before it is compared with COLLATE ... LIKE; the
        /// conversion serves every text column type, ntext included.
        /// </summary>
        public static bool _db0C = true;

        /// <summary>
        /// The SQL type that text columns are converted to for a comparison.
        /// </summary>
        public const string cs1024 = "nvarchar(1024)";

        /// <summary>
        /// The order of the rows of a child list (by their entry id).
        /// </summary>
        public const string RightOrderBy = " ORDER BY EntryID";

        /// <summary>
        /// The rows of tb&lt;T&gt; that meet the condition where (which may end with an ORDER BY), read on the given
        /// connection with the given parameters.
        /// </summary>
        public static async Task<ICollection<T>> SelectWhereAsync<T>(string connectionString, string where, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT * FROM tb" + typeof(T).Name + " WHERE " + where, connection))
            {
                command.Parameters.AddRange(parameters);
                await connection.OpenAsync();
                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                {
                    return reader.Parse<T>().ToList();
                }
            }
        }

        /// <summary>
        /// The rows of tb&lt;T&gt; whose column foreignKey holds the text key (e.g. Customer.CustomerId), and that meet
        /// sqlFilter (the int-key form is DataHelper.ObjectListAsync).
        /// </summary>
        public static async Task<ICollection<T>> ObjectListAsync<T>(string foreignKey, string key, string sqlFilter = "")
        {
            string sql = "SELECT * FROM tb" + typeof(T).Name + " WHERE [" + foreignKey + "] = @key"
                + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
            using (SqlConnection connection = NewConnection())
            {
                return (await connection.QueryAsync<T>(sql, new { key })).ToList();
            }
        }
    }
}
