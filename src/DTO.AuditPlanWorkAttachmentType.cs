/*
 * Reads attachment-type rows from SQL into lists of AuditPlanWorkAttachmentType objects. The async
 * overload awaits V and the _X overload calls W, and both pass the reader to the SqlDataReader
 * overload. That overload maps rows in query order and disposes the reader. The result is null for
 * a null reader and an empty list for an empty result.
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
            Task<List<AuditPlanWorkAttachmentType>> AuditPlanWorkAttachmentType(
            string sql)
        {
            var rdr = await MyCode.Utils.V(sql);
            return AuditPlanWorkAttachmentType(rdr);
        }

        public static List<AuditPlanWorkAttachmentType>
            AuditPlanWorkAttachmentType_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return AuditPlanWorkAttachmentType(rdr);
        }

        public static List<AuditPlanWorkAttachmentType>
            AuditPlanWorkAttachmentType(SqlDataReader rdr)
        {
            // Disposal happens on every path, so an exception while reading a row still closes the
            // reader before it propagates.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<AuditPlanWorkAttachmentType>(); 

                // Rows are appended in reader order. No sorting or de-duplication is done, so two
                // rows with the same EntryID produce two objects.
                while (rdr.Read())
                {
                    // Only these 9 columns are read, with no Notes or SysRef, so a query for this
                    // type does not need those columns. IsRequired takes a false fallback
                    // argument, like IsDeleted.
                    var a = new AuditPlanWorkAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AuditPlanWorkAttachmentTypeName = MyCode.Utils.GetDBString(rdr["AuditPlanWorkAttachmentTypeName"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(a);
                }
                
                return s;
            }
        }
    }
}
