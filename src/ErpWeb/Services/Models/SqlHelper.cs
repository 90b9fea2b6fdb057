using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Runs commands on the DefaultConnection database with their values as parameters.
    /// </summary>
    public class SqlHelper : IDisposable
    {
        /// <summary>
        /// Runs the stored procedure with the parameters written as "@Name=value" pieces joined by "&amp;amp;"
        /// and returns its rows as T objects (columns set the properties of the same name).
        /// </summary>
        public async Task<List<T>> LoadListAsync<T>(string procedure, string parameters) where T : new()
        {
            List<sysParam> pars = new List<sysParam>();
            foreach (string piece in (parameters ?? "").Split(new[] { "&amp;" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = piece.IndexOf('=');
                if (eq < 1)
                    continue;
                pars.Add(new sysParam { Name = piece.Substring(0, eq).Trim(), Value = piece.Substring(eq + 1).Trim() });
            }
            DataTable dt = await ExecCommandAsync(CommandType.StoredProcedure, procedure, pars);
            return Utils.ConvertClassFromDataTable<T>(dt);
        }

        /// <summary>
        /// Runs the command (text or stored procedure) with the given parameters and returns its first result set.
        /// </summary>
        public async Task<DataTable> ExecCommandAsync(CommandType commandType, string commandText, List<sysParam> parameters)
        {
            using (SqlConnection connection = Utils.NewConnection())
            using (SqlCommand command = new SqlCommand(commandText, connection))
            {
                command.CommandType = commandType;
                command.CommandTimeout = 0;
                if (parameters != null)
                    foreach (sysParam p in parameters)
                        command.Parameters.AddWithValue(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, p.Value ?? DBNull.Value);
                await connection.OpenAsync();
                DataTable dt = new DataTable();
                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    dt.Load(reader);
                return dt;
            }
        }

        public void Dispose()
        {
        }
    }
}
