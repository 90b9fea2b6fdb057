// Utils members that brought-in files call and no file held. Each names the file that calls it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Dapper;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs insertCommand ("INSERT INTO Table", CRUD.EmailReceivedAttachmentType.cs) as a new entry of entryType that takes the table's
        /// defaults, and returns the new row's EntryID.
        /// </summary>
        public static async Task<int> NB(string insertCommand, string entryType)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", insertCommand)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(insertCommand + " DEFAULT VALUES; SELECT CAST(SCOPE_IDENTITY() AS int)", connection))
                {
                    command.CommandTimeout = 0;
                    return Convert.ToInt32(await command.ExecuteScalarAsync(), CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// The column list of an insert into table (CRUD.WhtOnContract.cs): the table's columns in their order, without the
        /// first skipFirst and the last skipLast, ending with the four audit columns that start at auditFrom
        /// (CreatedBy, CreatedOn, UpdatedBy, UpdatedOn); the columns after them take their defaults.
        /// </summary>
        public static string ColumnList(string table, int skipFirst, int skipLast, string auditFrom)
        {
            var columns = new List<string>();
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", table)))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT TOP 0 * FROM [" + table.Replace("]", "]]") + "]", connection))
                using (SqlDataReader reader = command.ExecuteReader())
                    for (int i = 0; i < reader.FieldCount; i++) columns.Add(reader.GetName(i));
            }
            columns = columns.Skip(skipFirst).Take(Math.Max(0, columns.Count - skipFirst - skipLast)).ToList();
            int audit = columns.FindIndex(c => string.Equals(c, auditFrom, StringComparison.OrdinalIgnoreCase));
            if (audit >= 0) columns = columns.Take(audit + 4).ToList();
            return string.Join(",", columns);
        }

        /// <summary>
        /// The code of the application this site runs as (the AppCode setting; 1 when unset), which picks the query
        /// of the job exports (BusinessLogic_Job_JobCostWB.cs).
        /// </summary>
        public static int GetAppCode()
        {
            string code = ConfigurationManager.AppSettings["AppCode"];
            return string.IsNullOrEmpty(code) ? 1 : int.Parse(code, CultureInfo.InvariantCulture);
        }

        /// <summary>A key or number as an int; 0 for null or an empty value (BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs).</summary>
        public static int GetInt(object value)
        {
            return value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString()) ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The first row of sql as a T (its columns by name), or null when it finds none (BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs).</summary>
        public static async Task<T> GetEntity<T>(string sql)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", sql)))
            {
                return await connection.QueryFirstOrDefaultAsync<T>(sql);
            }
        }

        /// <summary>The rows of sql as a DataTable (synchronously; BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs).</summary>
        public static DataTable GetDT(string sql)
        {
            var table = new DataTable();
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", sql)))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// The value of column in the row of T's table whose keyColumn is key, as text ("" when there is none;
        /// BusinessLogic.InvoiceRequestQuotesProcessing-InvoiceSettlement.cs names a product by its EntryID).
        /// </summary>
        public static string GetEntityValue<T>(string column, string keyColumn, string key) where T : new()
        {
            var tableName = typeof(T).GetProperty("_TableName");
            string table = tableName != null ? (string)tableName.GetValue(new T(), null) : typeof(T).Name;
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", table)))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT [" + column + "] FROM " + table + " WHERE [" + keyColumn + "] = @key", connection))
                {
                    command.Parameters.AddWithValue("@key", (object)key ?? DBNull.Value);
                    object value = command.ExecuteScalar();
                    return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The full path of a stored file (BusinessLogic.BankPayment-BillBoardBooking.cs attaches it to a mail): its link (a folder under the
        /// web root), then its name, a dot and its extension key, as the file's link in the same mail joins them.
        /// </summary>
        public static Task<string> GetFullFileNameAsync(string fileLink, string fileName, int? fileExtFK)
        {
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (fileLink ?? "").TrimStart('/', '\\').Replace('/', System.IO.Path.DirectorySeparatorChar));
            return Task.FromResult(System.IO.Path.Combine(folder, fileName + "." + fileExtFK));
        }

        /// <summary>The site's base address, ending with "/" (scheme, host and application path of the current request).</summary>
        public static string GetBaseUrl()
        {
            var request = System.Web.HttpContext.Current.Request;
            return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/";
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs sql and returns the rows it gives as a DataTable (CRUD.TaxTransCode-TaxTransDetails.cs deletes with it); pIsData as in
        /// GetDTAsync: both kinds run as SQL text.
        /// </summary>
        public static Task<DataTable> M(string sql, bool pIsData)
        {
            return GetDTAsync(sql, pIsData, new SqlParameter[0]);
        }

        /// <summary>
        /// The page pageNo (from 1) of pageSize rows of sql, which orders them itself (CRUD.TaxTransCode-TaxTransDetails.cs); pIsData as in
        /// GetDTAsync: both kinds run as SQL text.
        /// </summary>
        public static Task<SqlDataReader> V(string sql, bool pIsData, int pageSize, int pageNo)
        {
            return V(sql + " OFFSET " + ((Math.Max(pageNo, 1) - 1) * pageSize).ToString(CultureInfo.InvariantCulture)
                + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Sets a row's column to value through the procedure call sql, which names the row by its key (CRUD.NqrIssuedAttachmentType-NqrType.cs marks
        /// a type deleted: IsDeleted to 1 for its NqrTypeName): the column, the value and the key column go to the
        /// procedure as its further arguments, as the file hands other arguments on to its procedures; returns its rows.
        /// </summary>
        public static Task<SqlDataReader> KeyField(string sql, string column, string value, string keyColumn)
        {
            return V(sql + ", " + SingleQuotes(column) + ", " + SingleQuotes(value) + ", " + SingleQuotes(keyColumn));
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs the procedure with the parameters that parameterNames names ("EntryID=@EntryID": column, then the
        /// procedure's parameter) and parameterValues gives ("EntryID=5"), as CRUD.NqrApplication-EtcCard.cs reads an application by its key
        /// (where, the same condition, is what the procedure applies); returns its rows.
        /// </summary>
        public static Task<SqlDataReader> K(string procedure, string where, string parameterNames, string parameterValues)
        {
            var values = parameterValues.Split(',').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);
            var args = parameterNames.Split(',').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && values.ContainsKey(p[0].Trim()))
                .Select(p => p[1].Trim() + "=" + values[p[0].Trim()]);
            return V("EXEC " + procedure + " " + string.Join(", ", args));
        }
    }
}
