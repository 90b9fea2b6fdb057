using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Dapper;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A connection to the database for running stored procedures and SQL whose rows map to a model class by column name.
    /// </summary>
    public class sp
    {
        private SqlConnection connection;

        /// <summary>Opens the connection on first use; returns this object.</summary>
        public sp init()
        {
            connection = Utils.NewConnection();
            return this;
        }

        /// <summary>Runs sql and gives its rows as T.</summary>
        public async Task<IEnumerable<T>> GetTask<T>(string sql)
        {
            return await connection.QueryAsync<T>(sql);
        }

        /// <summary>Closes the connection.</summary>
        public void disposeDB()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
