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
        public static async Task<List<WsRmtDeactivateMerchantIn>> WsRmtDeactivateMerchantIn(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // The mapping overload takes ownership of this reader and disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtDeactivateMerchantIn(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtDeactivateMerchantIn> WsRmtDeactivateMerchantIn_X(string sql)
        {

            return DTO.WsRmtDeactivateMerchantIn(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtDeactivateMerchantIn and disposes the reader. A null reader
        /// yields null, not an empty list.
        /// </summary>
        public static List<WsRmtDeactivateMerchantIn> WsRmtDeactivateMerchantIn(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtDeactivateMerchantIn>();

                while (rdr.Read())
                {
                    // merchantId holds the text identifier with an empty-string fallback.
                    // MerchantFK holds the integer key with a fallback of 0, so a 0 means no value
                    // was found. DatePosted stays nullable.
                    WsRmtDeactivateMerchantIn Emp = new WsRmtDeactivateMerchantIn()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantIn.EntryID)],0),
                        WsRmtDeactivateMerchantHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantIn.WsRmtDeactivateMerchantHdrFK)],0),
                        merchantId = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantIn.merchantId)],""),
                        DatePosted = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantIn.DatePosted)]),
                        TransactionId = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantIn.TransactionId)],""),
                        MerchantFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantIn.MerchantFK)],0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantIn.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantIn.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantIn.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantIn.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtDeactivateMerchantIn.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtDeactivateMerchantIn.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantIn.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
