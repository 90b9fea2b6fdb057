/*
 * Maps query results into lists of AuditPlan objects. The string overloads get a reader from V
 * (awaited) or W (called directly) and hand it to the SqlDataReader overload. That overload builds
 * one object per row in query order and disposes the reader on every exit. It returns null for a
 * null reader and an empty list when there are no rows.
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
            Task<List<AuditPlan>> AuditPlan(
            string sql)
        {
            var rdr = await MyCode.Utils.V(sql);
            return AuditPlan(rdr);
        }

        public static List<AuditPlan>
            AuditPlan_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return AuditPlan(rdr);
        }

        public static List<AuditPlan>
            AuditPlan(SqlDataReader rdr)
        {
            // A null reader is fine in a using block, because Dispose is skipped. A reader that is
            // not null is closed here even if mapping throws.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<AuditPlan>(); 

                while (rdr.Read())
                {
                    // The query must return all 11 of these columns by name, or the lookup throws.
                    // ParentFK goes through the Null-suffixed Int32 helper, while EntryID takes a
                    // 0 fallback argument.
                    var a = new AuditPlan
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AuditPlanName = MyCode.Utils.GetDBString(rdr["AuditPlanName"], ""),
                        ParentFK = MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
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
