using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Marks the row of table with that EntryID deleted (IsDeleted = 1), with who deleted it and when, and returns
        /// how many rows it touched (CRUD.TaxAgentCriteria-SysMail.cs: TaxAgentCriteriaDeleteAsync).
        /// </summary>
        public static async Task<int> D(string table, int entryID, int? updatedBy, DateTime? updatedOn)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", table)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("UPDATE " + table + " SET IsDeleted = 1, UpdatedBy = @UpdatedBy, UpdatedOn = @UpdatedOn WHERE EntryID = @EntryID", connection))
                {
                    command.CommandTimeout = 0;
                    command.Parameters.Add("@UpdatedBy", SqlDbType.Int).Value = (object)updatedBy ?? DBNull.Value;
                    command.Parameters.Add("@UpdatedOn", SqlDbType.DateTime).Value = (object)updatedOn ?? DBNull.Value;
                    command.Parameters.Add("@EntryID", SqlDbType.Int).Value = entryID;
                    return await command.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// The form of the save CRUD.HospitalVisits.cs calls when it edits a row: the changed columns (sets), their values, the
        /// condition that finds the row and its EntryID. The row exists, so it hands on to K (update, then the rows).
        /// </summary>
        public static Task<SqlDataReader> I(string table, string sets, string values, string where, int entryID)
        {
            return K(table, sets, where);
        }

        /// <summary>
        /// Hidden numbers of the program that the creator checks cast to int (CRUD.CustomerIndustryClassification.cs: CrudLevel.Soft; CRUD.AllegedCriminalsAttachmentType.cs:
        /// ReportType.Edit, HierarchyLevel.Self). No file shows them; declared only so that their callers compile, each
        /// throws when read (as A.OTWB does).
        /// </summary>
        public static class CrudLevel
        {
            public static int Soft { get { throw global::A.OTWB.Hidden(); } }
        }

        public static class ReportType
        {
            public static int Edit { get { throw global::A.OTWB.Hidden(); } }
        }

        public static class HierarchyLevel
        {
            public static int Self { get { throw global::A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// The value of an active user's IsActive bit (CRUD.CustomerIndustryClassification.cs: "IsActive = " + (int)Utils.IsActive.Yes).
        /// </summary>
        public enum IsActive
        {
            Yes = 1
        }
        /// <summary>
        /// Inserts a row into table (columns and their SQL values, as lists) and returns its new EntryID (CRUD.LucBuildingAttachment.cs:
        /// int newEntryID = await Utils.M(table, columns, values)).
        /// </summary>
        public static async Task<int> M(string table, string columns, string values)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", table)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("INSERT INTO " + table + " (" + columns + ") VALUES (" + values + "); SELECT CAST(SCOPE_IDENTITY() AS int)", connection))
                {
                    command.CommandTimeout = 0;
                    object id = await command.ExecuteScalarAsync();
                    return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Saves the row of table with that EntryID (CRUD.BankReconcilingItemsAttachmentType-CustomerAlert.cs: the columns, their values, their parameter names and the
        /// "column=value" list): updates it where it exists, else inserts it; hands on to I and returns the row.
        /// </summary>
        public static Task<SqlDataReader> IU(int entryID, string table, string columns, string values, string parameterNames, string sets)
        {
            return I(table, columns, values, sets, "EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The stored CustomerAlert of that EntryID, or null (CRUD.BankReconcilingItemsAttachmentType-CustomerAlert.cs compares its row version before an update).
        /// </summary>
        public static async Task<global::ErpWeb.Services.Models.CustomerAlert> AIU7(int entryID)
        {
            var rows = await global::ErpWeb.Services.Models.DTO.CustomerAlert("SELECT * FROM " + new global::ErpWeb.Services.Models.CustomerAlert()._TableName + " WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return rows == null || rows.Count == 0 ? null : rows[0];
        }

        /// <summary>
        /// A key as text, or null where it has none (CRUD.CustomerGroup-CustomerGroupMembers.cs: Utils.NulString(Q.CustomerFK) != null).
        /// </summary>
        public static string NulString(int value)
        {
            return value == 0 ? null : value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The values of an object's public properties as JSON (CRUD.StudentAppraisalPeriod-StudentAssessment.cs hands them to its procedure).
        /// </summary>
        public static string GetJsonValue(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Runs the SQL text and returns its reader (CRUD.Religion.cs: ("...").ReadRecordFromDB()); hands on to V.
        /// </summary>
        public static Task<SqlDataReader> ReadRecordFromDB(this string sql)
        {
            return V(sql);
        }

        /// <summary>
        /// A hidden string of the program: what CRUD.Setup.cs puts in place of each value separator of its conditions
        /// (cet.Substring(5).Replace(Utils.SQLValue, Utils.SQLValueCommand)). Declared only so that its caller compiles;
        /// it is not decoded or written here, so it throws when read (as A.OTWB does).
        /// </summary>
        public static string SQLValueCommand { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Runs a command (its text and parameters) and returns its reader; closing the reader closes the connection
        /// (DTO.CacCompany-CacMeetingType.cs: the CacXAsync(IDbCommand) readers). A SqlCommand runs as it is on a new connection; another
        /// command's parameters are handed on as SqlParameters of the same names and values.
        /// </summary>
        public static async Task<SqlDataReader> V(IDbCommand command)
        {
            SqlConnection connection = new SqlConnection(GetDataSource("", "", command.CommandText));
            try
            {
                await connection.OpenAsync();
                SqlCommand sqlCommand = command as SqlCommand;
                if (sqlCommand == null)
                {
                    sqlCommand = new SqlCommand(command.CommandText) { CommandType = command.CommandType };
                    foreach (IDataParameter parameter in command.Parameters)
                        sqlCommand.Parameters.Add(new SqlParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value) { Direction = parameter.Direction });
                }
                sqlCommand.Connection = connection;
                sqlCommand.CommandTimeout = 0;
                return await sqlCommand.ExecuteReaderAsync(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }
        /// <summary>
        /// The form CRUD_MenuAssign.cs calls for its writes (a table and its condition, returning how many rows it
        /// touched): the delete of Utils.M, which it hands on to.
        /// </summary>
        public static Task<int> ExecuteCommand(string table, string where)
        {
            return M(table, where);
        }

        /// <summary>
        /// Hidden numbers of the program that CRUD.WasteBillingRate.cs casts to int in its creator check
        /// (UserAccessLevel.IsHigherLevelUser, WebConfigLocations.Payment_Polo). No file shows them; declared only so that
        /// their caller compiles, each throws when read (as A.OTWB does).
        /// </summary>
        public static class UserAccessLevel
        {
            public static int IsHigherLevelUser { get { throw global::A.OTWB.Hidden(); } }
        }

        public static class WebConfigLocations
        {
            public static int Payment_Polo { get { throw global::A.OTWB.Hidden(); } }
        }

        /// <summary>
        /// A hidden-string accessor of the program: CRUD.StaffReportByCustomer-TreatmentProgram.cs throws the message of a number (Utils.V(RID.X)). Declared
        /// only so that its caller compiles; the strings are not decoded here, so it throws when called (as A.OTWB does).
        /// </summary>
        public static string V(int id) { throw global::A.OTWB.Hidden(); }

        /// <summary>
        /// Hidden strings of the program that CRUD.CustomsDuty-VerifyResource.cs writes into its lists and compares its check with
        /// (Utils.commanull, Utils.nullString, Utils.QNullX). Declared only so that their caller compiles; they are not
        /// decoded or written here, so each throws when read (as A.OTWB does).
        /// </summary>
        public static string commanull { get { throw global::A.OTWB.Hidden(); } }
        public static string nullString { get { throw global::A.OTWB.Hidden(); } }
        public static string QNullX { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// A hidden number of the program that CRUD.MaintenanceAction-MaintenanceAttachment.cs casts to int in its Config query (Utils.ENTRYIDs.Users). No file
        /// shows it; declared only so that its caller compiles, it throws when read (as A.OTWB does).
        /// </summary>
        public static class ENTRYIDs
        {
            public static int Users { get { throw global::A.OTWB.Hidden(); } }
        }
        /// <summary>
        /// The comma between the arguments and values of CRUD.StockSharesRegistrar.cs's SQL (SqlComma: ", ", as its value list is cut by 2
        /// characters) and the single quote it takes out of its conditions (SingleQuote), as their names say.
        /// </summary>
        public const string SqlComma = ", ";
        public const string SingleQuote = "'";

        /// <summary>
        /// Runs sql with its parameters and returns its reader (CRUD.StockSharesRegistrar.cs: valCnn(...)); hands on to V.
        /// </summary>
        public static Task<SqlDataReader> valCnn(string sql, params SqlParameter[] parameters)
        {
            return V(sql, parameters);
        }
    }
}
