/*
 * Builds lists of StaffIssuesMonitoring objects from query results, one per row. The async method
 * gets a reader from Utils.W on a Task.Run task and maps it inline. The _X method calls Utils.W on
 * the caller's thread and passes the result to the reader overload, which maps the rows and
 * disposes the reader. Both return null for a null reader and an empty list for no rows.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        public static async Task<List<StaffIssuesMonitoring>> StaffIssuesMonitoring(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffIssuesMonitoring>();
                while (rdr.Read())
                {
                    // StaffReportIssuesFK and TrackingBy use the non-nullable int helper, and the
                    // result set must contain all ten names read here or the indexer throws
                    // IndexOutOfRangeException.
                    var x = new StaffIssuesMonitoring()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffReportIssuesFK = Utils.GetDBInt32(rdr["StaffReportIssuesFK"]),
                        TrackingBy = Utils.GetDBInt32(rdr["TrackingBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    collection.Add(x);
                }

                return collection;
            }
        }
        /// <summary>
        /// Synchronous path: the caller blocks on Utils.W and on the row loop in the overload
        /// below.
        /// </summary>
        public static List<StaffIssuesMonitoring> StaffIssuesMonitoring_X(string sql)
        {
            return StaffIssuesMonitoring(Utils.W(sql));
        }

        /// <summary>
        /// Its column list duplicates the async method's, so the two must be kept identical when
        /// columns change.
        /// </summary>
        public static List<StaffIssuesMonitoring> StaffIssuesMonitoring(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffIssuesMonitoring>();
                while (rdr.Read())
                {
                    var x = new StaffIssuesMonitoring()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffReportIssuesFK = Utils.GetDBInt32(rdr["StaffReportIssuesFK"]),
                        TrackingBy = Utils.GetDBInt32(rdr["TrackingBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    collection.Add(x);
                }

                return collection;
            }
        }




    }
}
