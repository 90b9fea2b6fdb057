// Utils members that brought-in files call and no file held.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// SendMail in the form CRUD.SocialPreference.cs calls it: a subject and a body with no recipient, handed on to
        /// SendMail (which logs a mail without recipients); gives the number of mails handed on.
        /// </summary>
        public static async Task<int> SendMail(string sSubject, string sBody)
        {
            await SendMail((string)null, null, null, null, sBody, sSubject);
            return 1;
        }
        /// <summary>
        /// A statement that CRUD.PayHistoryRemittance-PayHistoryPreviousYearsArrears.cs reads a list with: Utils.getListStatement(sql).ExecuteReaderAsync().ParseListTo&lt;T&gt;().
        /// </summary>
        public static ListStatement getListStatement(string sql)
        {
            return new ListStatement(sql);
        }

        /// <summary>A query on the DefaultConnection database, run when its reader is asked for.</summary>
        public class ListStatement
        {
            private readonly string sql;

            public ListStatement(string sql)
            {
                this.sql = sql;
            }

            /// <summary>Opens a connection and runs the query; closing the reader closes the connection.</summary>
            public async Task<SqlDataReader> ExecuteReaderAsync()
            {
                SqlConnection connection = NewConnection();
                try
                {
                    await connection.OpenAsync();
                    using (SqlCommand command = new SqlCommand(sql, connection))
                        return await command.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
                catch
                {
                    connection.Dispose();
                    throw;
                }
            }
        }

        /// <summary>The rows of the reader as T objects (columns set the properties of the same name); closes the reader.</summary>
        public static async Task<List<T>> ParseListTo<T>(this Task<SqlDataReader> reader) where T : new()
        {
            DataTable table = new DataTable();
            using (SqlDataReader rdr = await reader)
                table.Load(rdr);
            return ConvertClassFromDataTable<T>(table);
        }
    }
}
