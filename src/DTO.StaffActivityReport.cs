/*
 * Turns query results into lists of StaffActivityReport, StaffActivityReportAttachment and
 * StaffActivityReportAttachmentType objects, one object per row, in the order the reader returns
 * them. Each entity has a reader overload that walks an already-open SqlDataReader, disposes it
 * and returns the list. The string-taking async overloads get their reader from Utils.W on a
 * thread-pool task and then map the rows inline. The _X methods pass Utils.W's result straight to
 * the reader overload on the calling thread. A null reader yields null and a reader with no rows
 * yields an empty list, so callers must handle both results.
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

        /// <summary>
        /// Takes ownership of rdr: the reader is disposed when the method returns, so the caller
        /// must not read from or reuse it afterwards.
        /// </summary>
        public static List<StaffActivityReport> StaffActivityReport(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit path, including the early null
            // return and any exception thrown while mapping a row. A using over a null reference
            // simply skips disposal, which is why the null test can sit inside it.
            using (rdr)
            {
                // A null reader gives null rather than an empty list, so callers can tell it apart
                // from a query that returned zero rows.
                if (rdr == null) return null;

                var collection = new List<StaffActivityReport>();
                // Read moves to the next row and returns false once the rows run out. With three
                // rows the body runs three times and the list ends with Count 3; with no rows the
                // list stays empty.
                while (rdr.Read())
                {
                    // Each column is looked up by name, so the result set must contain every name
                    // listed here. SqlDataReader's string indexer throws IndexOutOfRangeException
                    // for a missing name, which ends the call with no list returned. No filtering
                    // happens here, so rows with IsDeleted set are included unless the SQL
                    // excludes them.
                    var x = new StaffActivityReport()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EmployeeFk = Utils.GetDBInt32(rdr["EmployeeFk"]),
                        FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"]),
                        AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]),
                        Activity = Utils.GetDBString(rdr["Activity"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
                        ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
                        DeploymentFK = Utils.GetDBInt32Null(rdr["DeploymentFK"]),
                    };

                    // Rows are appended with no de-duplication, so a result set that repeats an
                    // EntryID yields two objects.
                    collection.Add(x);
                }

                // The list is complete before the using block disposes the reader, so the returned
                // objects do not depend on the open reader.
                return collection;
            }
        }


        /// <summary>
        /// Awaits the reader on a thread-pool task, then maps the rows with its own copy of the
        /// column list used by the reader overload below. A column change must be made in both
        /// places.
        /// </summary>
        public static async Task<List<StaffActivityReportAttachment>> StaffActivityReportAttachment(string sql)
        {
            // Task.Run moves the Utils.W call off the calling thread, and an exception from it
            // surfaces at this await. The rows are then read with the synchronous Read on
            // whichever thread resumes after the await.
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                // The check follows the await, so a null from Utils.W completes the task with a
                // null result instead of faulting it.
                if (rdr == null) return null;

                var collection = new List<StaffActivityReportAttachment>();
                while (rdr.Read())
                {
                    var x = new StaffActivityReportAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffActivityReportFK = Utils.GetDBInt32(rdr["StaffActivityReportFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
        /// Blocking counterpart of the async overload: the caller's thread waits for Utils.W and
        /// then for the whole mapping loop in the reader overload.
        /// </summary>
        public static List<StaffActivityReportAttachment> StaffActivityReportAttachment_X(string sql)
        {
            return StaffActivityReportAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapper with the same ownership rule as the one above: rdr is disposed on
        /// return and must not be touched by the caller afterwards.
        /// </summary>
        public static List<StaffActivityReportAttachment> StaffActivityReportAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffActivityReportAttachment>();
                while (rdr.Read())
                {
                    var x = new StaffActivityReportAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffActivityReportFK = Utils.GetDBInt32(rdr["StaffActivityReportFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
        /// Attachment type rows carry no SysRef column, so the SQL for this method only has to
        /// supply the nine columns read below. Any extra columns are ignored because lookups are by
        /// name.
        /// </summary>
        public static async Task<List<StaffActivityReportAttachmentType>> StaffActivityReportAttachmentType(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffActivityReportAttachmentType>();
                while (rdr.Read())
                {
                    var x = new StaffActivityReportAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffActivityReportAttachmentTypeName = Utils.GetDBString(rdr["StaffActivityReportAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    collection.Add(x);
                }

                return collection;
            }
        }
        /// <summary>
        /// Calls Utils.W on the calling thread and relies on overload resolution to pick the
        /// SqlDataReader overload below.
        /// </summary>
        public static List<StaffActivityReportAttachmentType> StaffActivityReportAttachmentType_X(string sql)
        {
            return StaffActivityReportAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Its column list has to stay in step with the async version above, which repeats the
        /// mapping rather than calling this method.
        /// </summary>
        public static List<StaffActivityReportAttachmentType> StaffActivityReportAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffActivityReportAttachmentType>();
                while (rdr.Read())
                {
                    var x = new StaffActivityReportAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffActivityReportAttachmentTypeName = Utils.GetDBString(rdr["StaffActivityReportAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    collection.Add(x);
                }

                return collection;
            }
        }




    }
}
