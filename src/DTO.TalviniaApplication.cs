/*
 * Maps SQL rows into lists of TalviniaApplication objects. V (awaited) or W (called directly)
 * provides a reader, and the SqlDataReader overload turns each row into one object in query order.
 * That overload closes the reader on every exit. A null reader gives null and an empty result
 * gives an empty list, so callers should check for both.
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
            Task<List<TalviniaApplication>> TalviniaApplication(
            string sql)
        {
            // Everything after this await, including reading every row, runs synchronously in the
            // continuation.
            var rdr = await MyCode.Utils.V(sql);
            return TalviniaApplication(rdr);
        }

        public static List<TalviniaApplication>
            TalviniaApplication_X(
            string sql)
        {
            // This is the synchronous twin of the async overload. It returns exactly what the
            // reader overload returns for W's result.
            var rdr = MyCode.Utils.W(sql);
            return TalviniaApplication(rdr);
        }

        public static List<TalviniaApplication>
            TalviniaApplication(SqlDataReader rdr)
        {
            // The using ensures the reader is disposed here. A null value does not throw, because
            // C# skips Dispose for null.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

                var s = new List<TalviniaApplication>(); 

                // A throw from any helper or column lookup leaves this loop, disposes the reader,
                // and discards the rows built so far.
                while (rdr.Read())
                {
                    // The SQL must select these 17 columns by name. ApplicationDate uses the
                    // non-Null date helper and ApplicableYear uses the Int16 Null helper. The
                    // column is spelled Verificationdate, with a lowercase d, in both the lookup
                    // and the property.
                    var a = new TalviniaApplication
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ImporterFK = MyCode.Utils.GetDBInt32(rdr["ImporterFK"], 0),
                        TalviniaPurposeFK = MyCode.Utils.GetDBInt32(rdr["TalviniaPurposeFK"], 0),
                        PortLocationFK = MyCode.Utils.GetDBInt32Null(rdr["PortLocationFK"]),
                        ApplicationDate = MyCode.Utils.GetDBDateTime(rdr["ApplicationDate"]),
                        ApplicableYear = MyCode.Utils.GetDBInt16Null(rdr["ApplicableYear"]),
                        ApprovalDate = MyCode.Utils.GetDBDateTimeNull(rdr["ApprovalDate"]),
                        ClearanceDate = MyCode.Utils.GetDBDateTimeNull(rdr["ClearanceDate"]),
                        Verificationdate = MyCode.Utils.GetDBDateTimeNull(rdr["Verificationdate"]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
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
