using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Runs SQL for the DTO readers of DTO.FsTrans-TopupGloTrans.cs and hands the reader to the method that builds their models.
    /// </summary>
    public class DataProvider
    {
        /// <summary>The provider of the application.</summary>
        public static readonly DataProvider Provider = new DataProvider();

        /// <summary>
        /// Runs sql (text or stored procedure) on connectionString (null: the DefaultConnection database) and returns
        /// what createModel builds from its reader; the reader and its connection are closed afterwards. siteID and
        /// host name the site asking, for the log of a failure.
        /// </summary>
        public async Task<T> LoadModelsAsync<T>(string siteID, object host, string sql, string connectionString, CommandType cmdType, Func<SqlDataReader, T> createModel)
        {
            SqlConnection connection = new SqlConnection(connectionString ?? ErpWeb.Services.MyCode.Utils.GetDataSource());
            try
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandType = cmdType;
                    command.CommandTimeout = 0;
                    using (SqlDataReader reader = await command.ExecuteReaderAsync(CommandBehavior.CloseConnection))
                        return createModel(reader);
                }
            }
            catch (Exception ex)
            {
                ErpWeb.Services.MyCode.Utils.LogError(ex, "Site " + siteID + " " + Convert.ToString(host) + ": " + sql);
                throw;
            }
            finally
            {
                connection.Dispose();
            }
        }
    }
}
