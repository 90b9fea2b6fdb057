/*
 * Turns each row of an open SqlDataReader into a WsRmtBulkSendPaymentReqOut and returns them as a
 * list, disposing the reader when done. A null reader returns null and a reader with no rows
 * returns an empty list. Each column is looked up by the name of the matching property.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Takes ownership of the reader: the caller must not use it after this returns. Passing a
        /// reader that was already read partly forward maps only the rows that remain.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqOut> WsRmtBulkSendPaymentReqOut(SqlDataReader rdr)
        {
            // The null check can sit inside this block because a using statement on a null
            // reference skips Dispose instead of throwing.
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtBulkSendPaymentReqOut>();

                // Read advances one row per pass and returns false after the last row, which ends
                // the loop.
                while (rdr.Read())
                {
                    // Because names come from nameof, renaming a property also renames the column
                    // looked up, and a column the reader lacks makes the indexer throw. Integer,
                    // string and boolean columns pass 0, "" or false as the fallback argument,
                    // while the dates and audit keys use the nullable helpers.
                    WsRmtBulkSendPaymentReqOut Emp = new WsRmtBulkSendPaymentReqOut()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.EntryID)],0),
                        WsRmtBulkSendPaymentReqHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.WsRmtBulkSendPaymentReqHdrFK)],0),
                        authorizationId = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.authorizationId)],""),
                        transRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.transRef)],""),
                        transDate = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.transDate)]),
                        paymentDate = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.paymentDate)]),
                        responseId = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.responseId)],""),
                        responseCode = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.responseCode)],""),
                        status = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.status)],""),
                        responseDescription = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.responseDescription)],""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqOut.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
