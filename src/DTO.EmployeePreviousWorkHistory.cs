/*
 * Builds lists of EmployeePreviousWorkHistory objects from SQL result rows, one object per row, in
 * reader order. The async overload awaits a reader from Utils.V for the SQL text. The _X method
 * sends the result of Utils.W through the reader overload. Both loops map the same sixteen columns
 * with identical helpers and defaults, so any column added, renamed or retyped must be changed in
 * both places.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistory &gt;</c>
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistory(string sql)
        {
            // Disposal of the awaited reader is tied to this block, so it happens on the normal
            // return and when a conversion throws mid-loop.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A missing reader yields null, not an empty list; zero matching rows yield an
                // empty list.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistory> list = new List<EmployeePreviousWorkHistory>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistory dto = new EmployeePreviousWorkHistory();
                    // Lookups are by column name, and the reader indexer throws
                    // IndexOutOfRangeException for a name the query did not select, so the SQL
                    // must return every column listed here.
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // Company is read as an integer through GetDBInt32 with 0 as its default, not
                    // as text, so the query must supply a numeric column under that name.
                    dto.Company = Utils.GetDBInt32(rdr["Company"], 0);
                    // StartDate and EndDate both use GetDBDateTime with no default argument,
                    // unlike the two reference dates below, which use the Null variant.
                    dto.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);
                    dto.EndDate = Utils.GetDBDateTime(rdr["EndDate"]);
                    dto.PositionAtLeaving = Utils.GetDBString(rdr["PositionAtLeaving"], "");
                    dto.DateReferenceRequested = Utils.GetDBDateTimeNull(rdr["DateReferenceRequested"]);
                    dto.DateReferenceReceived = Utils.GetDBDateTimeNull(rdr["DateReferenceReceived"]);
                    // IsEmployerReferenceAttached is a stored flag read with false as its default;
                    // it is not worked out from the reference dates above.
                    dto.IsEmployerReferenceAttached = Utils.GetDBBool(rdr["IsEmployerReferenceAttached"], false);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistory &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeePreviousWorkHistory> EmployeePreviousWorkHistory_X(string sql)
        {
            // Hands the result of Utils.W to the reader overload, which closes it and turns a null
            // into a null result.
            return EmployeePreviousWorkHistory(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeePreviousWorkHistory &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeePreviousWorkHistory> EmployeePreviousWorkHistory(SqlDataReader rdr)
        {
            // The reader passed in is owned and disposed by this method, so the caller must not
            // use it after the call.
            using (rdr)
            {
                // Returns null for a null reader, and an empty list for a reader that has no rows.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistory> list = new List<EmployeePreviousWorkHistory>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistory dto = new EmployeePreviousWorkHistory();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.Company = Utils.GetDBInt32(rdr["Company"], 0);
                    dto.StartDate = Utils.GetDBDateTime(rdr["StartDate"]);
                    dto.EndDate = Utils.GetDBDateTime(rdr["EndDate"]);
                    dto.PositionAtLeaving = Utils.GetDBString(rdr["PositionAtLeaving"], "");
                    dto.DateReferenceRequested = Utils.GetDBDateTimeNull(rdr["DateReferenceRequested"]);
                    dto.DateReferenceReceived = Utils.GetDBDateTimeNull(rdr["DateReferenceReceived"]);
                    dto.IsEmployerReferenceAttached = Utils.GetDBBool(rdr["IsEmployerReferenceAttached"], false);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
