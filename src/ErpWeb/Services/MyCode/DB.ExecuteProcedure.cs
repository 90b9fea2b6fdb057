namespace ErpWeb.Services.MyCode
{
    public static partial class DB
    {
        /// <summary>
        /// Runs the stored procedure procedure with the parameters named in keywords ("@A,@B") and the values in values
        /// ("1,x", in the same order; null gives a null value) and returns its reader (CRUD.Notification.cs).
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Data.SqlClient.SqlDataReader> EXECUTEASYNC(string procedure, string keywords, string values)
        {
            System.Data.SqlClient.SqlConnection connection = Utils.NewConnection();
            try
            {
                await connection.OpenAsync();
                using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(procedure, connection))
                {
                    command.CommandTimeout = 0;
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    string[] names = (keywords ?? "").Split(',');
                    string[] items = (values ?? "").Split(',');
                    for (int i = 0; i < names.Length; i++)
                    {
                        string value = i < items.Length ? items[i].Trim() : null;
                        command.Parameters.AddWithValue(names[i].Trim(),
                            value == null || string.Equals(value, "null", System.StringComparison.OrdinalIgnoreCase) ? System.DBNull.Value : value);
                    }
                    return await command.ExecuteReaderAsync(System.Data.CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }
    }
}
