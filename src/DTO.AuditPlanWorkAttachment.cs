/*
 * Converts SQL results into lists of AuditPlanWorkAttachment objects. Both string overloads obtain
 * a reader, from V by await or from W directly, and delegate to the reader overload. That overload
 * walks the rows in order, maps each row to one object, and disposes the reader. A null reader
 * returns null, and no rows returns an empty list.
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
            Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment(
            string sql)
        {
            var rdr = await MyCode.Utils.V(sql);
            return AuditPlanWorkAttachment(rdr);
        }

        public static List<AuditPlanWorkAttachment>
            AuditPlanWorkAttachment_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return AuditPlanWorkAttachment(rdr);
        }

        public static List<AuditPlanWorkAttachment>
            AuditPlanWorkAttachment(SqlDataReader rdr)
        {
            // The reader is owned and closed here from this point on, including on the null path
            // and when an exception is thrown.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<AuditPlanWorkAttachment>(); 

                // Each Read that returns true adds exactly one element, so the list length equals
                // the number of rows returned.
                while (rdr.Read())
                {
                    // This maps 14 columns of file metadata (name, size, MIME type) by name, and
                    // the SQL must select every one of them. FileSize and AttachmentType use the
                    // Null-suffixed Int32 helper, while AuditPlanWorkFK passes 0 as a fallback.
                    var a = new AuditPlanWorkAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AuditPlanWorkFK = MyCode.Utils.GetDBInt32(rdr["AuditPlanWorkFK"], 0),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
