using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Connections for commands that the DTO loaders build themselves.
    /// </summary>
    public static class WzSqlConnection
    {
        /// <summary>
        /// A new connection to the DefaultConnection database, already open.
        /// </summary>
        public static SqlConnection WzSqlCon()
        {
            SqlConnection con = Utils.NewConnection();
            con.Open();
            return con;
        }
    }
}
