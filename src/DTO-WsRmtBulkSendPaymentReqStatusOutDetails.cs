using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Opens a dedicated connection, runs the SQL text and maps the rows. All rows are read
        /// before the connection closes.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOutDetails>> WsRmtBulkSendPaymentReqStatusOutDetails(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // The reader is handed to the mapping overload, which owns and disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtBulkSendPaymentReqStatusOutDetails(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusOutDetails> WsRmtBulkSendPaymentReqStatusOutDetails_X(string sql)
        {

            return DTO.WsRmtBulkSendPaymentReqStatusOutDetails(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtBulkSendPaymentReqStatusOutDetails and disposes the reader. A
        /// null reader returns null, and an empty result returns an empty list.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusOutDetails> WsRmtBulkSendPaymentReqStatusOutDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtBulkSendPaymentReqStatusOutDetails>();

                while (rdr.Read())
                {
                    // transDate is read through the nullable helper, but paymentDate is read
                    // through GetDBDateTime with no fallback argument. A change to either column's
                    // nullability must keep that difference in mind. Each column name comes from
                    // the matching property name.
                    WsRmtBulkSendPaymentReqStatusOutDetails Emp = new WsRmtBulkSendPaymentReqStatusOutDetails()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.EntryID)],0),
                        WsRmtBulkSendPaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.WsRmtBulkSendPaymentReqStatusHdrFK)],0),
                        transRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.transRef)],""),
                        paymentReference = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.paymentReference)],""),
                        authorizationId = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.authorizationId)],""),
                        bulkRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.bulkRef)],""),
                        transDate = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.transDate)]),
                        paymentDate = Utils.GetDBDateTime(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.paymentDate)]),
                        statusCode = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.statusCode)],""),
                        statusMessage = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.statusMessage)],""),
                        responseMessage = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.responseMessage)],""),
                        responseCode = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.responseCode)],""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOutDetails.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
