using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Dapper;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services
{
    /// <summary>
    /// Data access for the model classes: lists of a model read with SQL (columns mapped to properties by name).
    /// An instance holds one connection, opened on first use and closed on Dispose.
    /// </summary>
    public partial class DAL : IDisposable
    {
        /// <summary>Names of the database's schema objects.</summary>
        public static class Connections
        {
            /// <summary>The schema prefix of the stored procedures and tables.</summary>
            public const string SQLSchema = "dbo.";
        }

        private SqlConnection connection;

        private SqlConnection Connection
        {
            get
            {
                if (connection == null)
                    connection = Utils.NewConnection();
                return connection;
            }
        }

        /// <summary>
        /// The rows of tb&lt;T&gt; whose column foreignKey holds the EntryID of parent (and that meet sqlFilter).
        /// </summary>
        public async Task<List<T>> LoadListAsync<T>(string sqlFilter, object parent, string foreignKey)
        {
            PropertyInfo entryID = parent.GetType().GetProperty("EntryID");
            object id = entryID == null ? null : entryID.GetValue(parent, null);
            string sql = "SELECT * FROM tb" + typeof(T).Name + " WHERE [" + foreignKey + "] = @id"
                + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
            return (await Connection.QueryAsync<T>(sql, new { id })).ToList();
        }

        /// <summary>
        /// Runs sql (a statement, or the stored procedure it names) and gives its rows as T.
        /// </summary>
        public static async Task<List<T>> SQLGetTyped<T>(string sql, CommandType commandType = CommandType.Text)
        {
            using (SqlConnection cn = Utils.NewConnection())
            {
                return (await cn.QueryAsync<T>(sql, commandType: commandType)).ToList();
            }
        }

        public void Dispose()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
