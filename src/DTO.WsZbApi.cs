/*
 * Maps WsZbApi rows, one object per row in reader order, from either the awaited result of
 * Utils.V(sql) or, through WsZbApi_X, the result of sql.W() passed to the SqlDataReader overload.
 * The two bodies read the same fifteen columns by name and each disposes its reader before
 * returning.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Loads WsZbApi settings rows from a query. The column set matches WsBrarerexApi, but the
        /// mappings are separate, so a column added to one needs adding to the other. Only the
        /// reader open is awaited.
        /// </summary>
        public async static Task<List<WsZbApi>> WsZbApi(string sql)
        {

            using (var rdr = await Utils.V(sql))
            {

                // Null here means no reader was produced, which callers must check for separately
                // from an empty list.
                if (rdr == null) return null;
                var ss = new List<WsZbApi>();

                while (rdr.Read())
                {
                    // HttpResponseEndPoint is the last column read and there is no SysRef, so a
                    // query must select the fifteen columns named below; a missing one makes the
                    // first mapped row throw.
                    var s = new WsZbApi
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"]),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"]),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"]),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"]),
                        XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"]),
                        XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"]),


                    };

                    ss.Add(s);
                }

                // Once a reader exists, the method either returns a list, possibly empty, or
                // throws.
                return ss;
            }
        }

        public static List<WsZbApi> WsZbApi_X(string sql)
        {
            // Only the SqlDataReader overload returns a List directly, so that is the one this
            // call reaches; the load runs synchronously.
            return WsZbApi(sql.W());
        }
        public static List<WsZbApi> WsZbApi(SqlDataReader rdr)
        {
            // The using disposes the passed reader on exit, so the reader cannot be reused after
            // this call, and it tolerates a null reference.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsZbApi>();

                while (rdr.Read())
                {
                    // Kept identical to the async body: same fifteen columns, same getters, same
                    // order.
                    var s = new WsZbApi
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"]),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"]),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"]),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"]),
                        XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"]),
                        XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"]),


                    };

                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
