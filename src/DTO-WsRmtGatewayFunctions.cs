/*
 * Runs SQL text and turns the result rows into WsRmtGatewayFunctions objects. The async overload
 * opens its own connection, executes the command and hands the reader to the mapping overload.
 * That overload reads every row and disposes the reader before control returns, so the connection
 * can close afterwards. The _X overload maps the reader that Utils.W gives for the SQL instead.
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
        public static async Task<List<WsRmtGatewayFunctions>> WsRmtGatewayFunctions(string sql)
        {
            // The connection string comes from Utils.GetDataSource().
            using (SqlConnection cOnnEction = new SqlConnection(Utils.GetDataSource()))
            {
                await cOnnEction.OpenAsync();
                using (SqlCommand cmd = new SqlCommand(sql,cOnnEction))
                {
                    // This reader is not in a using block. The mapping overload below disposes it.
                    SqlDataReader rdr = await cmd.ExecuteReaderAsync();
                    return WsRmtGatewayFunctions(rdr);
                }
            }

        }

        public static List<WsRmtGatewayFunctions> WsRmtGatewayFunctions_X(string sql)
        {

            // Whatever Utils.W returns is mapped, and a null from it gives a null list.
            return DTO.WsRmtGatewayFunctions(Utils.W(sql));

        }

        public static List<WsRmtGatewayFunctions> WsRmtGatewayFunctions(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null yields null, not an empty list, so callers must check both.
                if (rdr == null) return null;

                var result = new List<WsRmtGatewayFunctions>();

                while (rdr.Read())
                {
                    // Strings pass "" as the fallback argument. The audit keys and dates stay
                    // nullable, and the row version is read as a 64-bit value. This type has no
                    // SysRef column.
                    WsRmtGatewayFunctions Emp = new WsRmtGatewayFunctions()
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsRmtGatewayFunctions.EntryID)],0),
                        FunctionName = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.FunctionName)],""),
                        FunctionCode = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.FunctionCode)],""),
                        HttpEndPoint = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.HttpEndPoint)],""),
                        HttpMethod = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.HttpMethod)],""),
                        Notes = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.Notes)],""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtGatewayFunctions.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtGatewayFunctions.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsRmtGatewayFunctions.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsRmtGatewayFunctions.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsRmtGatewayFunctions.IsDeleted)],false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsRmtGatewayFunctions.SysRowVersion)],0),
                        HttpResponseEndPoint = Utils.GetDBString(rdr[nameof(Models.WsRmtGatewayFunctions.HttpResponseEndPoint)],"")

                    };

                    result.Add(Emp);
                }

                return result;
            }
        }



    }
}
