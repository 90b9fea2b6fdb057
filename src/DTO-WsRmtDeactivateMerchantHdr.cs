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
        /// Opens its own connection, runs the SQL text and maps every row. The reader is drained
        /// before the connection is disposed.
        /// </summary>
        #if REPEAT // built in DTO.WsRmtAddMerchantIn-WsRmtBankEnquiryOut.cs
        public static async Task<List<WsRmtDeactivateMerchantHdr>> WsRmtDeactivateMerchantHdr(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // Disposal of this reader is left to the mapping overload.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtDeactivateMerchantHdr(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtDeactivateMerchantHdr> WsRmtDeactivateMerchantHdr_X(string sql)
        {

            return DTO.WsRmtDeactivateMerchantHdr(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtDeactivateMerchantHdr and disposes the reader. A null reader
        /// returns null, and zero rows return an empty list.
        /// </summary>
        public static List<WsRmtDeactivateMerchantHdr> WsRmtDeactivateMerchantHdr(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtDeactivateMerchantHdr>();

                while (rdr.Read())
                {
                    // This header has no MERCHANT_ID column, unlike the bulk status header.
                    // SenderFK and WsRmtGatewayFunctionsFK fall back to 0 rather than null.
                    // REQUEST_TS stays a string.
                    WsRmtDeactivateMerchantHdr Emp = new WsRmtDeactivateMerchantHdr()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.EntryID)],0),
                        WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.WsRmtGatewayFunctionsFK)],0),
                        REQUEST_ID = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.REQUEST_ID)],""),
                        REQUEST_TS = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.REQUEST_TS)],""),
                        REQUEST_HASH = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.REQUEST_HASH)],""),
                        SenderName = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.SenderName)],""),
                        SenderId = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.SenderId)],""),
                        SenderFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.SenderFK)],0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantHdr.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
