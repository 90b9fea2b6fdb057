using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs command (a child-list query on its connection) and returns its rows as T objects: each column sets the
        /// property of the same name. details (the call and its parameters) goes to the error log when the query fails.
        /// </summary>
        public static List<T> _Links<T>(SqlCommand command, string details) where T : new()
        {
            DataTable table = new DataTable();
            try
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            catch (SqlException e)
            {
                Utils.LogError(e, details);
                throw;
            }
            return Utils.ConvertClassFromDataTable<T>(table);
        }
    }
}
