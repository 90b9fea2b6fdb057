using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Lists of an entity read from its table tb&lt;Entity&gt; (columns mapped to properties by name).
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// The rows of tb&lt;T&gt; that meet the conditions in sqlWhere (text that follows "WHERE 1=1", e.g. " and X = 1").
        /// </summary>
        public static async Task<List<T>> GetListAsync<T>(string sqlWhere)
        {
            string sql = "SELECT * FROM tb" + typeof(T).Name + " WHERE 1=1 " + sqlWhere;
            using (SqlConnection connection = Utils.NewConnection())
            {
                return (await connection.QueryAsync<T>(sql)).ToList();
            }
        }

        /// <summary>
        /// The children already loaded, else the rows of tb&lt;T&gt; whose column foreignKey holds id (and that meet sqlFilter).
        /// </summary>
        public static async Task<ICollection<T>> ObjectListAsync<T>(ICollection<T> loaded, string foreignKey, int id, string sqlFilter = "")
        {
            if (loaded != null)
                return loaded;
            string sql = "SELECT * FROM tb" + typeof(T).Name + " WHERE [" + foreignKey + "] = @id"
                + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
            using (SqlConnection connection = Utils.NewConnection())
            {
                return (await connection.QueryAsync<T>(sql, new { id })).ToList();
            }
        }
    }
}
