/*
 * Converts result-set rows into EmployeeSuspended objects, one per row, in reader order. The async
 * overload awaits a reader from Utils.V, and the _X method routes the result of Utils.W into the
 * reader overload. Both loops read the same sixteen columns with identical helpers and arguments,
 * so a change to one loop must be mirrored in the other.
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
        /// Queries sql and returns a <c>List&lt; EmployeeSuspended &gt;</c>
        /// </summary>
        public static async Task<List<EmployeeSuspended>> EmployeeSuspended(string sql)
        {
            // The awaited reader is closed when this block ends, including when a lookup throws
            // part way through the rows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Returns null for a missing reader; zero rows produce an empty list.
                if (rdr == null) return null;
                List<EmployeeSuspended> list = new List<EmployeeSuspended>();
                while (rdr.Read())
                {
                    EmployeeSuspended dto = new EmployeeSuspended();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // DateSuspended uses GetDBDateTime with no default argument, whereas
                    // DateResumed uses the Null variant; keep that split when either column
                    // changes.
                    dto.DateSuspended = Utils.GetDBDateTime(rdr["DateSuspended"]);
                    dto.DateResumed = Utils.GetDBDateTimeNull(rdr["DateResumed"]);
                    // SuspensionTypeFK is read with 0 as its default, and the indexer throws
                    // IndexOutOfRangeException if the SQL omits the column.
                    dto.SuspensionTypeFK = Utils.GetDBInt32(rdr["SuspensionTypeFK"], 0);
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // Both percentage columns go through GetDBDecimalNull, which, unlike the other
                    // Null helpers here, is also passed 0 as a second argument; check that helper
                    // before assuming a missing percentage arrives as null.
                    dto.PayDeductionPercent = Utils.GetDBDecimalNull(rdr["PayDeductionPercent"], 0);
                    dto.PayBalancePercent = Utils.GetDBDecimalNull(rdr["PayBalancePercent"], 0);
                    // PayItemFK is read with the Int32 Null helper, not GetDBInt32 with a 0
                    // default.
                    dto.PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]);
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeeSuspended &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeeSuspended> EmployeeSuspended_X(string sql)
        {
            // Hands the result of Utils.W to the reader overload below, which closes it and
            // returns null for null.
            return EmployeeSuspended(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeeSuspended &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeeSuspended> EmployeeSuspended(SqlDataReader rdr)
        {
            // This method owns the reader passed in and disposes it on every exit path.
            using (rdr)
            {
                // Null in gives null out; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<EmployeeSuspended> list = new List<EmployeeSuspended>();
                while (rdr.Read())
                {
                    EmployeeSuspended dto = new EmployeeSuspended();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.DateSuspended = Utils.GetDBDateTime(rdr["DateSuspended"]);
                    dto.DateResumed = Utils.GetDBDateTimeNull(rdr["DateResumed"]);
                    dto.SuspensionTypeFK = Utils.GetDBInt32(rdr["SuspensionTypeFK"], 0);
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    dto.PayDeductionPercent = Utils.GetDBDecimalNull(rdr["PayDeductionPercent"], 0);
                    dto.PayBalancePercent = Utils.GetDBDecimalNull(rdr["PayBalancePercent"], 0);
                    dto.PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]);
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
