using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The rows of table that where finds, with nothing to set (K without its sets, as the Get of CRUD.AllegedCriminals.CreateEditDelete.cs
        /// calls it).
        /// </summary>
        public static Task<SqlDataReader> K(string table, string where)
        {
            return V("SELECT * FROM " + table + " WHERE " + where);
        }

        /// <summary>
        /// The columns of _fromTable that _where (written with its WHERE) finds, as CRUD.VehicleAccidentReportInvolving-VehicleAccidentReportVictims.cs reads them by name.
        /// </summary>
        public static Task<SqlDataReader> K(string columns, string _fromTable, string _where, params SqlParameter[] parameters)
        {
            return V("SELECT " + columns + " FROM " + _fromTable + " " + _where, parameters);
        }

        /// <summary>
        /// The condition of a search of table (read as entity) for keyword in the column keyField (CRUD.VisitorAttachmentType-WasteBilling.cs).
        /// </summary>
        public static string SetQry(string table, string entity, string keyField, string keyword)
        {
            return "[" + keyField.Replace("]", "]]") + "] LIKE " + SingleQuotes("%" + keyword + "%");
        }

        /// <summary>
        /// Runs sql on the database (the first argument names its connection; there is one, DefaultConnection) and
        /// returns how many rows it touched (CRUD.WsHeritageAccountStmtTrans-WsHeritageAccountStmt.cs).
        /// </summary>
        public static Task<int> ExecuteSQLAsync(string connection, string sql)
        {
            return GetExecAsync(sql);
        }

        /// <summary>
        /// Runs the stored procedure procedure with the parameters written as Name:Value pairs separated by |
        /// (Crud_InvoiceRequestQuotesRanking_Delete.cs); NULL gives a null value. Returns how many rows it touched.
        /// </summary>
        public static async Task<int> ConnectExecuteNonQuery(string procedure, string parameters)
        {
            using (SqlConnection connection = NewConnection())
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(procedure, connection))
                {
                    command.CommandTimeout = 0;
                    command.CommandType = CommandType.StoredProcedure;
                    foreach (string pair in (parameters ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int colon = pair.IndexOf(':');
                        if (colon <= 0)
                            continue;
                        string value = pair.Substring(colon + 1);
                        command.Parameters.AddWithValue("@" + pair.Substring(0, colon).Trim(),
                            string.Equals(value, "NULL", StringComparison.OrdinalIgnoreCase) ? DBNull.Value : value);
                    }
                    return await command.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// As many rows as a page can hold: the page size of the reads that want all the rows they find (CRUD.CacReturnsFinancials.cs).
        /// </summary>
        public const int N_Rows = int.MaxValue;

        /// <summary>The id of the user calling through the API: the user of the session (CRUD.TelecomMast.cs).</summary>
        public static string APIUserID
        {
            get { return GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null"); }
        }

        /// <summary>
        /// The name of the user calling through the API, as an SQL literal that takes the place of '@@ApiUserName'
        /// (CRUD.TelecomMast.cs): the display name of the session's user.
        /// </summary>
        public static string APIUserName
        {
            get { return SingleQuotesExceptNull(GetSessionValue(ErpWeb.Services.Models.Sessions.DisplayName)); }
        }

        /// <summary>
        /// The name of the database of the information views (CRUD.DataChangeRequestUpdate-JobProfessionalFees.cs). A hidden name of the program: declared only
        /// so that its callers compile; it is not in this repository and is not decoded here, so it throws when read.
        /// </summary>
        public static string InformionDatabaseName { get { throw A.OTWB.Hidden(); } }

        /// <summary>Runs sql and returns its reader (CRUD.LicenseApplicationAddress-LicenseApplication.cs); hands on to V.</summary>
        public static Task<SqlDataReader> GetDataDrAsync(string sql)
        {
            return V(sql);
        }

        /// <summary>
        /// A message in the language of the user (CRUD.News.cs). No file holds translations of such texts, so the text
        /// is given as written.
        /// </summary>
        public static string GetLanguageText(string text)
        {
            return text;
        }

        /// <summary>Saves a row of table as I does and returns the rows that where finds (CRUD.EmergencyReportAttachmentType.cs).</summary>
        public static Task<SqlDataReader> InsertAndGetLastID(string table, string columns, string values, string sets, string where)
        {
            return I(table, columns, values, sets, where);
        }

        /// <summary>Updates the rows of table that where finds as K does, and returns them (CRUD.EmergencyReportAttachmentType.cs).</summary>
        public static Task<SqlDataReader> UpdateAndGetLastID(string table, string sets, string where)
        {
            return K(table, sets, where);
        }

        /// <summary>
        /// Runs sql in the database named (as CRUD.DataChangeRequestUpdate-JobProfessionalFees.cs runs its update and read of the information database) and
        /// returns its reader.
        /// </summary>
        public static Task<SqlDataReader> I(string database, string sql)
        {
            return V("USE " + database + "; " + sql);
        }

        /// <summary>SQL pieces named by their text (CRUD.BusinessRuleOverride-ReportDownload.cs).</summary>
        public const string SQL_COMMA = ",";
        public const string SQL_NULL = "null";
        public const string SQL_STAR = "*";

        /// <summary>The value of a setting shared by the applications: the appSettings key (CRUDFeedback.cs); hands on to GetConfigValue.</summary>
        public static string GetSharedConfigValue(string key)
        {
            return GetConfigValue(key);
        }

        /// <summary>
        /// The separators, values and lengths that CRUD.BankAccountGroup-PayRollProcessProcessingException.cs builds its statements with, named by their text: the
        /// leading separator of a list (cut with Substring(TwoChars)) and of a condition (" AND ", cut with
        /// Substring(FiveChars)).
        /// </summary>
        public const string Delimiter = ", ";
        public const string Eq = " = ";
        public const string Null = "null";
        public const int One = 1;
        public const int TwoChars = 2;
        public const int FiveChars = 5;

        /// <summary>
        /// The marker and the query pieces of CRUD.BankAccountGroup-PayRollProcessProcessingException.cs. Hidden strings of the program: declared only so that their
        /// callers compile; they are not in this repository, so each throws when read.
        /// </summary>
        public static string TellTale { get { throw A.OTWB.Hidden(); } }
        public static string SqlConfigByUserPrefix { get { throw A.OTWB.Hidden(); } }
        public static string SqlConfigByUserSuffix { get { throw A.OTWB.Hidden(); } }
        public static string SqlUserDataSelect { get { throw A.OTWB.Hidden(); } }
        public static string SqlUserDataSessionID { get { throw A.OTWB.Hidden(); } }
        public static string SqlUserDataEntryID { get { throw A.OTWB.Hidden(); } }
        public static string SqlUserDataCurrentPage { get { throw A.OTWB.Hidden(); } }
        public static string SqlUserDataItemsPerPage { get { throw A.OTWB.Hidden(); } }

        /// <summary>The joiner of the conditions of CRUD.VehicleHackneyAttachment.cs, named by its text (cut with Substring(5)).</summary>
        public const string sAnd = " AND ";

        /// <summary>The messages of the input checks of CRUD.WsSynenexUploadPmtSchIn.cs, named by their text.</summary>
        public static class Language
        {
            public const string EntryIsNotAllowed = "Entry is not allowed.";
            public const string BeneficiaryIsNotAllowed = "Beneficiary is not allowed.";
            public const string StatusIsNotAllowed = "Status is not allowed.";
            public const string TransactionIdIsNotAllowed = "Transaction id is not allowed.";
        }

        /// <summary>The separator of the values of an insert, named FCV in CRUD.DiscountType-InspectionTypeFees.cs (cut with Substring(2)).</summary>
        public const string FCV = ", ";

        /// <summary>Runs sql and returns its reader (CRUD.DiscountType-InspectionTypeFees.cs); hands on to V.</summary>
        public static Task<SqlDataReader> GetRSAsync(string sql)
        {
            return V(sql);
        }

        /// <summary>The reader of a data call already made, as CRUD.DiscountType-InspectionTypeFees.cs hands the result of I on (GetRSAsync(I(...))).</summary>
        public static Task<SqlDataReader> GetRSAsync(Task<SqlDataReader> reader)
        {
            return reader;
        }

        /// <summary>
        /// Runs sql with its parameters and returns its first result as a DataTable (CRUD.CrimeReportingAttachmentType.cs calls it with pIsData,
        /// which tells whether the text reads rows or calls a procedure by EXEC: both run as SQL text).
        /// </summary>
        public static async Task<DataTable> GetDTAsync(string sql, bool pIsData, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = NewConnection())
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);
                    using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        return ToDataTable(reader);
                    }
                }
            }
        }

        /// <summary>Saves a row of the table (or procedure) as I does (CRUD.PickupDetailsAttachment.cs).</summary>
        public static Task<SqlDataReader> IU(string table, string columns, string values, string sets, string where)
        {
            return I(table, columns, values, sets, where);
        }

        /// <summary>Updates the rows of the table (or procedure) as K does, and returns them (CRUD.PickupDetailsAttachment.cs).</summary>
        public static Task<SqlDataReader> UD(string table, string sets, string where)
        {
            return K(table, sets, where);
        }

        /// <summary>Deletes the rows of the table (or procedure) as M does (CRUD.PickupDetailsAttachment.cs).</summary>
        public static Task<int> MD(string table, string where)
        {
            return M(table, where);
        }

        /// <summary>Runs sql (a procedure call) and returns its reader (CRUD.PickupDetailsAttachment.cs); hands on to V.</summary>
        public static Task<SqlDataReader> RunSpGetData(string sql)
        {
            return V(sql);
        }

        /// <summary>The levels of access of a role to a class of data (CRUD_Category.cs).</summary>
        public enum AccessLevel
        {
            Visible
        }

        /// <summary>The SQL text of an empty value (CrudMeetingAttachment.cs), named by its text.</summary>
        public const string NullToken = "null";

        /// <summary>
        /// The columns that the reads of CRUD.EmployeeNetpay-RoadType.cs select (ValidateModules.Select). A hidden string of the program:
        /// declared only so that its callers compile; it is not in this repository, so it throws when read.
        /// </summary>
        public static class ValidateModules
        {
            public static string Select { get { throw A.OTWB.Hidden(); } }
        }

        /// <summary>The settings of the lists of a table, as CRUD.LicenseApplicationAddress-LicenseApplication.cs reads them (ConfigValue(table).Orderby).</summary>
        public static TableListSettings ConfigValue(string table)
        {
            return new TableListSettings(table);
        }

        /// <summary>The settings of the lists of a table.</summary>
        public sealed class TableListSettings
        {
            public TableListSettings(string table)
            {
                Table = table;
            }

            /// <summary>The table the settings are for.</summary>
            public string Table { get; private set; }

            /// <summary>
            /// The ORDER BY clause of the table's lists. A hidden setting of the program: declared only so that its callers
            /// compile; it is not in this repository, so it throws when read.
            /// </summary>
            public string Orderby { get { throw A.OTWB.Hidden(); } }
        }
    }
}
