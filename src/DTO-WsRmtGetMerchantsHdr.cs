/*
 * Runs SQL text on its own connection and maps the rows into WsRmtGetMerchantsHdr objects through
 * the reader overload.
 */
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
        public static async Task<List<WsRmtGetMerchantsHdr>> WsRmtGetMerchantsHdr(string sql)
        {
            // The connection string is Utils.DefaultDBConnectionString.
            using (SqlConnection cOnnEction = new SqlConnection(Utils.DefaultDBConnectionString))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    // The reader goes to the overload that takes a SqlDataReader.
                    return WsRmtGetMerchantsHdr(rdr);
                }
            }

        }
    }
}
