using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Connection helpers for readers that run on a connection the caller opens and closes itself.
    /// </summary>
    public static class DbMan
    {
        /// <summary>
        /// A new connection to the DefaultConnection database, already open.
        /// </summary>
        public static async Task<SqlConnection> GetOpenConnectionAsync()
        {
            SqlConnection con = Utils.NewConnection();
            await con.OpenAsync();
            return con;
        }

        /// <summary>
        /// Runs sql on the given open connection and returns its reader; the connection stays open.
        /// </summary>
        public static async Task<SqlDataReader> GetDataReaderOpenConnAsync(SqlConnection con, string sql)
        {
            using (SqlCommand command = new SqlCommand(sql, con))
            {
                command.CommandTimeout = 0;
                return await command.ExecuteReaderAsync();
            }
        }

        /// <summary>
        /// Closes and disposes the connection (null is allowed).
        /// </summary>
        public static Task CloseOpenConnAsync(SqlConnection con)
        {
            if (con != null)
                con.Dispose();
            return Task.CompletedTask;
        }
    }
}
