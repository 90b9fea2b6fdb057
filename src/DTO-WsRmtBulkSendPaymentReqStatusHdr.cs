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
        /// Opens its own connection, runs the given SQL text and maps the rows. The reader overload
        /// reads every row before returning, so the connection can be disposed safely once this
        /// method returns.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtBulkSendPaymentReqStatusHdr>> WsRmtBulkSendPaymentReqStatusHdr(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // The reader is not wrapped here because the mapping overload takes ownership
                    // of it and disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtBulkSendPaymentReqStatusHdr(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that passes the SQL through Utils.W and maps the reader it returns.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusHdr> WsRmtBulkSendPaymentReqStatusHdr_X(string sql)
        {

            return DTO.WsRmtBulkSendPaymentReqStatusHdr(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtBulkSendPaymentReqStatusHdr and disposes the reader. A null
        /// reader yields null, and zero rows yield an empty list.
        /// </summary>
        public static List<WsRmtBulkSendPaymentReqStatusHdr> WsRmtBulkSendPaymentReqStatusHdr(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtBulkSendPaymentReqStatusHdr>();

                while (rdr.Read())
                {
                    // The foreign keys are read with a fallback of 0, so a missing value cannot be
                    // told apart from a real 0. IcePaymentFK, CustomerMandateFK and the audit
                    // fields stay nullable instead. REQUEST_TS is read as text, not as a date.
                    WsRmtBulkSendPaymentReqStatusHdr Emp = new WsRmtBulkSendPaymentReqStatusHdr()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.EntryID)],0),
                        WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.WsRmtGatewayFunctionsFK)],0),
                        REQUEST_ID = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.REQUEST_ID)],""),
                        MERCHANT_ID = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.MERCHANT_ID)],""),
                        REQUEST_TS = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.REQUEST_TS)],""),
                        REQUEST_HASH = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.REQUEST_HASH)],""),
                        SenderName = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.SenderName)],""),
                        SenderId = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.SenderId)],""),
                        SenderFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.SenderFK)],0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.SysRef)],""),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.IcePaymentFK)]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.DateConfirmed)]),
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtBulkSendPaymentReqStatusHdr.CustomerMandateFK)])

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
