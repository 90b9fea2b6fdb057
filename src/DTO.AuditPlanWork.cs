/*
 * Builds lists of AuditPlanWork objects from SQL results. V (awaited) or W (synchronous) supplies
 * the reader, and the SqlDataReader overload consumes it. The results differ for a null reader
 * (null) and an empty result set (an empty list). Rows are mapped in the order the query returns
 * them, and the reader is disposed on normal exit and on error.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static async
            Task<List<AuditPlanWork>> AuditPlanWork(
            string sql)
        {
            // The await only covers V. The mapping call after it runs without yielding while it
            // reads all rows.
            var rdr = await MyCode.Utils.V(sql);
            return AuditPlanWork(rdr);
        }

        public static List<AuditPlanWork>
            AuditPlanWork_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return AuditPlanWork(rdr);
        }

        public static List<AuditPlanWork>
            AuditPlanWork(SqlDataReader rdr)
        {
            // Disposing the reader here means the caller must not use it after this method
            // returns.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<AuditPlanWork>(); 

                // A column missing from the SQL causes a throw on the first row, before anything
                // is added, so the caller gets an exception and not a partial list.
                while (rdr.Read())
                {
                    // All 16 named columns must be present. AuditPlanFK and TaxAuditFK get a 0
                    // fallback argument, while all four target and actual dates and
                    // TaxAuditTeamStaffFK go through Null-suffixed helpers.
                    var a = new AuditPlanWork
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AuditPlanFK = MyCode.Utils.GetDBInt32(rdr["AuditPlanFK"], 0),
                        TaxAuditFK = MyCode.Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
                        TargetStartDate = MyCode.Utils.GetDBDateTimeNull(rdr["TargetStartDate"]),
                        TargetCompletionDate = MyCode.Utils.GetDBDateTimeNull(rdr["TargetCompletionDate"]),
                        ActualStartDate = MyCode.Utils.GetDBDateTimeNull(rdr["ActualStartDate"]),
                        ActualCompletionDate = MyCode.Utils.GetDBDateTimeNull(rdr["ActualCompletionDate"]),
                        TaxAuditTeamStaffFK = MyCode.Utils.GetDBInt32Null(rdr["TaxAuditTeamStaffFK"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(a);
                }
                
                return s;
            }
        }
    }
}
