/*
 * Turns query results into lists of AddressLocationLease objects. The async overload awaits V and
 * the _X overload calls W, each with the SQL text, and both pass the result to the SqlDataReader
 * overload. That overload reads every row, builds one object per row from the named columns, and
 * disposes the reader when it is done. A null reader gives null, but a reader with no rows gives
 * an empty list, so callers must handle two different "nothing" results.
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
            Task<List<AddressLocationLease>> AddressLocationLease(
            string sql)
        {
            // Only the call to V is awaited. The rows are then read with the synchronous Read in
            // the reader overload, so the caller's continuation does all the row mapping.
            var rdr = await MyCode.Utils.V(sql);
            return AddressLocationLease(rdr);
        }

        public static List<AddressLocationLease>
            AddressLocationLease_X(
            string sql)
        {
            // This does the same mapping as the async overload, but W is not awaited, so the
            // calling thread stays in this method until W returns and every row has been read.
            var rdr = MyCode.Utils.W(sql);
            return AddressLocationLease(rdr);
        }

        public static List<AddressLocationLease>
            AddressLocationLease(SqlDataReader rdr)
        {
            // The using disposes the reader on every exit: after the loop, on the early null
            // return (C# skips Dispose for a null resource), and when a column lookup or helper
            // throws. In that last case the partly built list is lost and the exception reaches
            // the caller.
            using (rdr)
            {
                if (rdr == null)
                {
                    // Returning null here, instead of an empty list, lets callers tell a missing
                    // reader apart from a query that matched no rows.
                    return null;
                }

                var s = new List<AddressLocationLease>(); 

                // Read moves forward one row at a time and returns false after the last one. The
                // list therefore keeps the row order of the query, and it is only sorted if the
                // SQL sorts.
                while (rdr.Read())
                {
                    // Each of these 27 columns is looked up by name, and a missing one throws, so
                    // the SQL must select all of them; extra columns are ignored. The
                    // Null-suffixed decimal helpers still take a 0 second argument, unlike the
                    // Int32Null and DateTimeNull calls, and TenancyStartDate uses the non-Null
                    // date helper.
                    var a = new AddressLocationLease
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressLocationFK = MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        LandlordFK = MyCode.Utils.GetDBInt32(rdr["LandlordFK"], 0),
                        TenantFK = MyCode.Utils.GetDBInt32(rdr["TenantFK"], 0),
                        TenancyStartDate = MyCode.Utils.GetDBDateTime(rdr["TenancyStartDate"]),
                        TenancyEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["TenancyEndDate"]),
                        TotalRentalAmount = MyCode.Utils.GetDBDecimalNull(rdr["TotalRentalAmount"], 0),
                        DateRegistered = MyCode.Utils.GetDBDateTimeNull(rdr["DateRegistered"]),
                        StampDuty = MyCode.Utils.GetDBDecimalNull(rdr["StampDuty"], 0),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        LeaseAgentFK= MyCode.Utils.GetDBInt32Null(rdr["LeaseAgentFK"]),
                        LeaseLawyerFK= MyCode.Utils.GetDBInt32Null(rdr["LeaseLawyerFK"]),
                        AgencyFees= MyCode.Utils.GetDBDecimalNull(rdr["AgencyFees"], 0),
                        LegalFees= MyCode.Utils.GetDBDecimalNull(rdr["LegalFees"], 0),
                        Wht= MyCode.Utils.GetDBDecimalNull(rdr["Wht"], 0),
                        TotalRentalAmountIceCheckFK= MyCode.Utils.GetDBInt32Null(rdr["TotalRentalAmountIceCheckFK"]),
                        AgencyFeesIcePaymentFK= MyCode.Utils.GetDBInt32Null(rdr["AgencyFeesIcePaymentFK"]),
                        LegalFeesIcePaymentFK= MyCode.Utils.GetDBInt32Null(rdr["LegalFeesIcePaymentFK"]),
                        WhtIcePaymentFK= MyCode.Utils.GetDBInt32Null(rdr["WhtIcePaymentFK"]),
                    };
                    s.Add(a);
                }
                
                // An empty list here means the reader existed but had no rows.
                return s;
            }
        }
    }
}
