/*
 * Maps result rows into lists of TalviniaApplicationAttachment objects. The two string overloads
 * differ only in whether they await V or call W, and both forward the reader to the SqlDataReader
 * overload. That overload builds one object per row, keeps query order, and disposes the reader. A
 * null reader returns null and zero rows returns an empty list.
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
            Task<List<TalviniaApplicationAttachment>> TalviniaApplicationAttachment(
            string sql)
        {
            // The awaited result goes directly to the reader overload, so any handling of null or
            // empty results happens there and not here.
            var rdr = await MyCode.Utils.V(sql);
            return TalviniaApplicationAttachment(rdr);
        }

        public static List<TalviniaApplicationAttachment>
            TalviniaApplicationAttachment_X(
            string sql)
        {
            // Because this calls W without awaiting, the caller is held up until W returns and
            // every row has been mapped.
            var rdr = MyCode.Utils.W(sql);
            return TalviniaApplicationAttachment(rdr);
        }

        public static List<TalviniaApplicationAttachment>
            TalviniaApplicationAttachment(SqlDataReader rdr)
        {
            // The reader is disposed when this block exits. That happens on the early null return,
            // after the loop, and when a row fails to map.
            using (rdr)
            {
                if (rdr == null)
                {
                    // Null tells the caller that no reader was available, which is not the same as
                    // the empty list returned for a query that matched nothing.
                    return null;
                }

                var s = new List<TalviniaApplicationAttachment>(); 

                while (rdr.Read())
                {
                    // This has the same shape as the audit work attachment, but it is keyed by
                    // TalviniaApplicationFK. FileSize and AttachmentType are nullable. The name lookup
                    // throws if any listed column is absent.
                    var a = new TalviniaApplicationAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaApplicationFK = MyCode.Utils.GetDBInt32(rdr["TalviniaApplicationFK"], 0),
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
                    // Each row that is read adds exactly one object, and the list keeps the order
                    // of the query.
                    s.Add(a);
                }
                
                // The list can be empty but is never null on this path.
                return s;
            }
        }
    }
}
