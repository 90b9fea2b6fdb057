/*
 * Builds lists of TalviniaApplicationAttachmentType objects from query results. V (awaited) or W
 * (direct) yields a reader, which the SqlDataReader overload maps row by row and then disposes.
 * The overload returns null for a null reader and an empty list when no rows come back.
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
            Task<List<TalviniaApplicationAttachmentType>> TalviniaApplicationAttachmentType(
            string sql)
        {
            var rdr = await MyCode.Utils.V(sql);
            return TalviniaApplicationAttachmentType(rdr);
        }

        public static List<TalviniaApplicationAttachmentType>
            TalviniaApplicationAttachmentType_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return TalviniaApplicationAttachmentType(rdr);
        }

        public static List<TalviniaApplicationAttachmentType>
            TalviniaApplicationAttachmentType(SqlDataReader rdr)
        {
            // C# allows a null resource in using, so the null check inside this block runs without
            // throwing. Disposal then covers every other exit, including a thrown exception.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<TalviniaApplicationAttachmentType>(); 

                // Rows are added in the order the reader yields them. Duplicates are kept, and
                // nothing is filtered here, including rows whose IsDeleted is true.
                while (rdr.Read())
                {
                    // These 9 named columns must all be present, and a missing one throws on the
                    // first row. SysRef and Notes are not read, and IsRequired passes a false
                    // fallback argument.
                    var a = new TalviniaApplicationAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaApplicationAttachmentTypeName = MyCode.Utils.GetDBString(rdr["TalviniaApplicationAttachmentTypeName"], ""),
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
