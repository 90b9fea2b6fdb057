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
        /// Opens a dedicated connection, runs the SQL text and maps the result. The rows are fully
        /// read before the connection closes.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtBulkSendPaymentReqStatusIn>> WsRmtBulkSendPaymentReqStatusIn(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // Ownership of the reader passes to the mapping overload, which disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtBulkSendPaymentReqStatusIn(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusIn> WsRmtBulkSendPaymentReqStatusIn_X(string sql)
        {

            return DTO.WsRmtBulkSendPaymentReqStatusIn(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtBulkSendPaymentReqStatusIn and disposes the reader. A null
        /// reader returns null, not an empty list.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusIn> WsRmtBulkSendPaymentReqStatusIn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtBulkSendPaymentReqStatusIn>();

                while (rdr.Read())
                {
                    // The header key falls back to 0 and the strings fall back to empty.
                    // DatePosted stays null when the database holds no value.
                    WsRmtBulkSendPaymentReqStatusIn Emp = new WsRmtBulkSendPaymentReqStatusIn()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.EntryID)],0),
                        WsRmtBulkSendPaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.WsRmtBulkSendPaymentReqStatusHdrFK)],0),
                        bulkRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.bulkRef)],""),
                        DatePosted = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.DatePosted)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.SysRef)],""),
                        TransactionId = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusIn.TransactionId)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
