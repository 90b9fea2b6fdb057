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
        /// how many rows it touched (CRUD.2062.cs: TaxAgentCriteriaDeleteAsync).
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
        /// The form of the save CRUD.1773.cs calls when it edits a row: the changed columns (sets), their values, the
        /// condition that finds the row and its EntryID. The row exists, so it hands on to K (update, then the rows).
        /// </summary>
        public static Task<SqlDataReader> I(string table, string sets, string values, string where, int entryID)
        {
            return K(table, sets, where);
        }

        /// <summary>
        /// Hidden numbers of the program that the creator checks cast to int (CRUD.1385.cs: CrudLevel.Soft; CRUD.1527.cs:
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
        /// The value of an active user's IsActive bit (CRUD.1385.cs: "IsActive = " + (int)Utils.IsActive.Yes).
        /// </summary>
        public enum IsActive
        {
            Yes = 1
        }
        /// <summary>
        /// Inserts a row into table (columns and their SQL values, as lists) and returns its new EntryID (CRUD.1871.cs:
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
        /// Saves the row of table with that EntryID (CRUD.167.cs: the columns, their values, their parameter names and the
        /// "column=value" list): updates it where it exists, else inserts it; hands on to I and returns the row.
        /// </summary>
        public static Task<SqlDataReader> IU(int entryID, string table, string columns, string values, string parameterNames, string sets)
        {
            return I(table, columns, values, sets, "EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The stored CustomerAlert of that EntryID, or null (CRUD.167.cs compares its row version before an update).
        /// </summary>
        public static async Task<global::ErpWeb.Services.Models.CustomerAlert> AIU7(int entryID)
        {
            var rows = await global::ErpWeb.Services.Models.DTO.CustomerAlert("SELECT * FROM " + new global::ErpWeb.Services.Models.CustomerAlert()._TableName + " WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return rows == null || rows.Count == 0 ? null : rows[0];
        }

        /// <summary>
        /// A key as text, or null where it has none (CRUD.486.cs: Utils.NulString(Q.CustomerFK) != null).
        /// </summary>
        public static string NulString(int value)
        {
            return value == 0 ? null : value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The values of an object's public properties as JSON (CRUD.1023.cs hands them to its procedure).
        /// </summary>
        public static string GetJsonValue(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Runs the SQL text and returns its reader (CRUD.758.cs: ("...").ReadRecordFromDB()); hands on to V.
        /// </summary>
        public static Task<SqlDataReader> ReadRecordFromDB(this string sql)
        {
            return V(sql);
        }

        /// <summary>
        /// A hidden string of the program: what CRUD.2028.cs puts in place of each value separator of its conditions
        /// (cet.Substring(5).Replace(Utils.SQLValue, Utils.SQLValueCommand)). Declared only so that its caller compiles;
        /// it is not decoded or written here, so it throws when read (as A.OTWB does).
        /// </summary>
        public static string SQLValueCommand { get { throw global::A.OTWB.Hidden(); } }
    }
}
