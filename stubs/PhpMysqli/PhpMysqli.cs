// Stand-in for another program's MySQL link (a PHP/mysqli bridge to the "MyErp2018GCC" database) that
// src/CRUD.PayrollItem-PensionEntitlement.cs reads through Utils.QueryTable(sql, Utils.PhpMysqli.MyErp2018GCCToken). That program and its
// database can't be had; this replacement runs the query on the database that the connection string named after
// the link points at (Web.config connectionStrings, e.g. "MyErp2018GCCToken"), else on DefaultConnection, and
// returns the rows as a DataTable.
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The databases the MySQL link reaches, each named by its token.</summary>
        public enum PhpMysqli
        {
            MyErp2018GCCToken
        }

        /// <summary>Runs sql on the database of the link and returns its rows.</summary>
        public static async Task<DataTable> QueryTable(string sql, PhpMysqli link)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[link.ToString()];
            string connectionString = settings != null && !string.IsNullOrWhiteSpace(settings.ConnectionString)
                ? settings.ConnectionString : GetDataSource();
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    table.Load(reader);
            }
            return table;
        }
    }
}
