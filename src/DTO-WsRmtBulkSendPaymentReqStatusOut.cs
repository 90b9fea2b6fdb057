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
        /// Opens its own connection, runs the SQL text and maps every row. The reader is fully
        /// consumed before the connection is disposed.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOut(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // The mapping overload disposes this reader, so it is not wrapped in a using
                    // here.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtBulkSendPaymentReqStatusOut(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusOut> WsRmtBulkSendPaymentReqStatusOut_X(string sql)
        {

            return DTO.WsRmtBulkSendPaymentReqStatusOut(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtBulkSendPaymentReqStatusOut and disposes the reader. A null
        /// reader gives null, and zero rows give an empty list.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusOut> WsRmtBulkSendPaymentReqStatusOut(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtBulkSendPaymentReqStatusOut>();

                while (rdr.Read())
                {
                    // totalAmount is read as a decimal with a fallback of 0. A missing amount and
                    // a zero amount therefore look the same to callers. Status code and message
                    // fall back to empty strings.
                    WsRmtBulkSendPaymentReqStatusOut Emp = new WsRmtBulkSendPaymentReqStatusOut()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.EntryID)],0),
                        WsRmtBulkSendPaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.WsRmtBulkSendPaymentReqStatusHdrFK)],0),
                        bulkRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.bulkRef)],""),
                        debitAccountToken = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.debitAccountToken)],""),
                        totalAmount = Utils.GetDBDecimal(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.totalAmount)],0),
                        statusCode = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.statusCode)],""),
                        statusMessage = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.statusMessage)],""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusOut.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
