/*
 * Builds one SQL Server connection string, adding an application name when given, then runs Dapper
 * queries that each use their own connection and copy every row into a list; a static helper
 * strips separator and comment marks from filter text.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Dapper;

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Queries on a given database connection (its connection string and the application name it reports).
    /// </summary>
    public class Data
    {
        private readonly string connectionString;

        public Data(string connectionString, string applicationName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            // A null or empty name keeps any Application Name already in the string.
            if (!string.IsNullOrEmpty(applicationName))
                builder.ApplicationName = applicationName;
            this.connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// The rows that sql returns as T objects (columns mapped to properties by name).
        /// </summary>
        public async Task<ICollection<T>> CoreData<T>(string sql)
        {
            // Each call opens a fresh connection, which the using block disposes once the list is
            // built.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                return (await connection.QueryAsync<T>(sql)).ToList();
            }
        }

        /// <summary>
        /// A filter that callers append to a WHERE clause, kept to one condition: statement separators and
        /// comment marks are taken out, so it cannot end the statement or hide the rest of it.
        /// </summary>
        public static string SecureSqlFilter(string sqlFilter)
        {
            if (string.IsNullOrEmpty(sqlFilter))
                return sqlFilter;
            // Each mark becomes a space, so "x=1;y" yields "x=1 y"; null and empty come back
            // unchanged.
            return sqlFilter.Replace(";", " ").Replace("--", " ").Replace("/*", " ").Replace("*/", " ");
        }
    }
}
