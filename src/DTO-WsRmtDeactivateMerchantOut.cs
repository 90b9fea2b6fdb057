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
        public static async Task<List<WsRmtDeactivateMerchantOut>> WsRmtDeactivateMerchantOut(string sql)
        {
            using (SqlConnection cOnnEction = new SqlConnection(DB.erpConnStr))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // Ownership of the reader passes to the mapping overload, which disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtDeactivateMerchantOut(rdr);
                }
            }

        }
        #endif

        /// <summary>
        /// Synchronous variant that maps the reader produced by Utils.W for the given SQL.
        /// </summary>
        public static List<WsRmtDeactivateMerchantOut> WsRmtDeactivateMerchantOut_X(string sql)
        {

            return DTO.WsRmtDeactivateMerchantOut(Utils.W(sql));

        }

        /// <summary>
        /// Maps each row to a WsRmtDeactivateMerchantOut and disposes the reader. A null reader
        /// returns null, and zero rows return an empty list.
        /// </summary>
        public static List<WsRmtDeactivateMerchantOut> WsRmtDeactivateMerchantOut(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var result = new List<WsRmtDeactivateMerchantOut>();

                while (rdr.Read())
                {
                    // Every response field falls back to an empty string. A row where the database
                    // holds no value for them reads the same as a blank response.
                    WsRmtDeactivateMerchantOut Emp = new WsRmtDeactivateMerchantOut()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantOut.EntryID)],0),
                        WsRmtDeactivateMerchantHdrFK = Utils.GetDBInt32(rdr[nameof(Models.WsRmtDeactivateMerchantOut.WsRmtDeactivateMerchantHdrFK)],0),
                        responseId = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantOut.responseId)],""),
                        responseCode = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantOut.responseCode)],""),
                        status = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantOut.status)],""),
                        responseDescription = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantOut.responseDescription)],""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantOut.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantOut.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtDeactivateMerchantOut.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtDeactivateMerchantOut.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtDeactivateMerchantOut.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtDeactivateMerchantOut.SysRowVersion)],0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsRmtDeactivateMerchantOut.SysRef)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
