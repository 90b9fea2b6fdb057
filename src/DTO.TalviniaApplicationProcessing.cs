/*
 * Turns SQL results into lists of TalviniaApplicationProcessing objects. Each string overload gets
 * a reader, by awaiting V or by calling W, and delegates to the reader overload. That overload
 * maps each row in query order and disposes the reader on every exit. The result is null for a
 * null reader and an empty list for no rows.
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
            Task<List<TalviniaApplicationProcessing>> TalviniaApplicationProcessing(
            string sql)
        {
            // Only V is awaited. Reading and mapping the rows afterward is synchronous.
            var rdr = await MyCode.Utils.V(sql);
            return TalviniaApplicationProcessing(rdr);
        }

        public static List<TalviniaApplicationProcessing>
            TalviniaApplicationProcessing_X(
            string sql)
        {
            var rdr = MyCode.Utils.W(sql);
            return TalviniaApplicationProcessing(rdr);
        }

        public static List<TalviniaApplicationProcessing>
            TalviniaApplicationProcessing(SqlDataReader rdr)
        {
            // The reader belongs to this method from here on and is disposed whether mapping
            // finishes or throws.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<TalviniaApplicationProcessing>(); 

                // Each true result from Read adds one element, so the list length equals the
                // number of rows returned.
                while (rdr.Read())
                {
                    // All 14 named columns must be selected. ActionBy and the two foreign keys get
                    // a 0 fallback argument, while CreatedBy and UpdatedBy go through the
                    // Null-suffixed helper. DateStarted uses the non-Null date helper and
                    // DateCompleted uses the Null-suffixed one.
                    var a = new TalviniaApplicationProcessing
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        TalviniaApplicationFK = MyCode.Utils.GetDBInt32(rdr["TalviniaApplicationFK"], 0),
                        TalviniaApplicationProcessingActionFK = MyCode.Utils.GetDBInt32(rdr["TalviniaApplicationProcessingActionFK"], 0),
                        ActionBy = MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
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
