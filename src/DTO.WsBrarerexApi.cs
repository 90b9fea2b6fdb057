/*
 * Maps query rows to WsBrarerexApi objects holding a function name, HTTP endpoint and method, XML
 * root names, notes and audit columns. The string overload awaits Utils.V(sql) for its reader;
 * WsBrarerexApi_X passes sql.W() to the SqlDataReader overload for a synchronous load. Both
 * overloads build the list in reader order and dispose the reader before returning.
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
        /// Runs the query through Utils.Reader and maps each row to a WsBrarerexApi. Rows are read with
        /// the synchronous Read, so only opening the reader is awaited. The mapping must stay the
        /// same as in the reader overload below.
        /// </summary>
        public async static Task<List<WsBrarerexApi>> WsBrarerexApi(string sql)
        {

            // The using block disposes the reader on every exit: the null return, the normal
            // return and any exception thrown while a row is mapped.
            using (var rdr = await Utils.V(sql))
            {

                if (rdr == null) return null;
                var ss = new List<WsBrarerexApi>();

                // Read moves to the next row and returns false after the last, so a query with no
                // rows yields an empty list rather than null.
                while (rdr.Read())
                {
                    // Fifteen columns are read by name. Unlike the token and payment mappings
                    // there is no SysRef column; HttpResponseEndPoint follows SysRowVersion
                    // instead.
                    var s = new WsBrarerexApi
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

        public static List<WsBrarerexApi> WsBrarerexApi_X(string sql)
        {
            // Because this method returns a List and not a Task, the call binds to the
            // SqlDataReader overload, so no await happens anywhere on this path.
            return WsBrarerexApi(sql.W());
        }
        public static List<WsBrarerexApi> WsBrarerexApi(SqlDataReader rdr)
        {
            // Disposing here closes the reader for the caller too, so the same reader cannot be
            // handed to a second mapping. A null reader passes through the using without error and
            // yields null.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsBrarerexApi>();

                while (rdr.Read())
                {
                    var s = new WsBrarerexApi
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
