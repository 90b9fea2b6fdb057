/*
 * Converts query results into lists of StaffAttendance, StaffAttendanceAttachment and
 * StaffAttendanceAttachmentType objects, one per row in reader order. Each entity comes in three
 * forms. The async method gets a reader from Utils.W inside Task.Run and maps it inline. The _X
 * method calls Utils.W on the caller's thread and passes the result to the reader overload, which
 * maps the rows and then disposes the reader. Each form returns null for a null reader and an
 * empty list when there are no rows, and the async and reader forms keep separate copies of the
 * column mapping that must be kept identical.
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
        /// The returned task completes only after every row has been read and the reader disposed,
        /// so awaiting it gives a fully built list.
        /// </summary>
        public static async Task<List<StaffAttendance>> StaffAttendance(string sql)
        {
            // The lambda captures sql and runs Utils.W on a thread-pool thread. Any exception it
            // throws is rethrown at this await, before the using block has a reader to dispose.
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            // Disposal happens on every exit, including a failed column lookup partway through the
            // rows, so this method never leaves a partly read reader open.
            using (rdr)
            {
                // A null from Utils.W becomes a null result, which is distinct from the empty list
                // returned for zero rows.
                if (rdr == null) return null;

                var collection = new List<StaffAttendance>();
                while (rdr.Read())
                {
                    // Lat and Lng go through the nullable decimal helper and ExitTime through the
                    // nullable date helper, while EntryTime uses the non-nullable date helper.
                    // Every name listed must be in the result set, or the indexer throws
                    // IndexOutOfRangeException and no list is returned.
                    var x = new StaffAttendance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        TagId = Utils.GetDBString(rdr["TagId"]),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"]),
                        NfcCardFK = Utils.GetDBInt32Null(rdr["NfcCardFK"]),
                        UserDeviceFK = Utils.GetDBInt32Null(rdr["UserDeviceFK"]),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"]),
                        Lat = Utils.GetDBDecimalNull(rdr["Lat"]),
                        Lng = Utils.GetDBDecimalNull(rdr["Lng"]),
                        EntryTime = Utils.GetDBDateTime(rdr["EntryTime"]),
                        ExitTime = Utils.GetDBDateTimeNull(rdr["ExitTime"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };

                    // A reader with two rows yields a list of two objects in the same order.
                    // Nothing is filtered, so rows marked IsDeleted are returned unless the SQL
                    // excludes them.
                    collection.Add(x);
                }

                return collection;
            }
        }
        /// <summary>
        /// Blocking version: Utils.W runs on the caller's thread, and the SqlDataReader overload
        /// below does the mapping and disposal.
        /// </summary>
        public static List<StaffAttendance> StaffAttendance_X(string sql)
        {
            return StaffAttendance(Utils.W(sql));
        }

        /// <summary>
        /// Maps a reader the caller already holds and takes ownership of it. After this returns,
        /// rdr is disposed and must not be read from or reused.
        /// </summary>
        public static List<StaffAttendance> StaffAttendance(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returning null from inside the using block is fine, because a null resource is
                // not disposed.
                if (rdr == null) return null;

                var collection = new List<StaffAttendance>();
                // The rows are consumed in one forward pass, and Read returns false after the last
                // row to end the loop.
                while (rdr.Read())
                {
                    var x = new StaffAttendance()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        TagId = Utils.GetDBString(rdr["TagId"]),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"]),
                        NfcCardFK = Utils.GetDBInt32Null(rdr["NfcCardFK"]),
                        UserDeviceFK = Utils.GetDBInt32Null(rdr["UserDeviceFK"]),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"]),
                        Lat = Utils.GetDBDecimalNull(rdr["Lat"]),
                        Lng = Utils.GetDBDecimalNull(rdr["Lng"]),
                        EntryTime = Utils.GetDBDateTime(rdr["EntryTime"]),
                        ExitTime = Utils.GetDBDateTimeNull(rdr["ExitTime"]),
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

                // The list is complete before disposal, so the objects stay usable after the
                // reader closes.
                return collection;
            }
        }


        /// <summary>
        /// Follows the same sequence as StaffAttendance: obtain the reader on a task, check it for
        /// null, map each row, then dispose.
        /// </summary>
        public static async Task<List<StaffAttendanceAttachment>> StaffAttendanceAttachment(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffAttendanceAttachment>();
                while (rdr.Read())
                {
                    // StaffAttendanceFK uses the non-nullable int helper, so it is read as
                    // required on every row, while FileSize and AttachmentType use the nullable
                    // one.
                    var x = new StaffAttendanceAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffAttendanceFK = Utils.GetDBInt32(rdr["StaffAttendanceFK"]),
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
        /// Calls Utils.W synchronously and leaves mapping and disposal to the reader overload
        /// below.
        /// </summary>
        public static List<StaffAttendanceAttachment> StaffAttendanceAttachment_X(string sql)
        {
            return StaffAttendanceAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Mirror of the async mapping above: a column added to one must be added to the other,
        /// since each reads its own list of names.
        /// </summary>
        public static List<StaffAttendanceAttachment> StaffAttendanceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffAttendanceAttachment>();
                while (rdr.Read())
                {
                    var x = new StaffAttendanceAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffAttendanceFK = Utils.GetDBInt32(rdr["StaffAttendanceFK"]),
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
        /// Attachment type rows are mapped without SysRef, so the SQL only has to supply the nine
        /// columns read below, and any extra columns are ignored.
        /// </summary>
        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(string sql)
        {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));

            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffAttendanceAttachmentType>();
                while (rdr.Read())
                {
                    var x = new StaffAttendanceAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffAttendanceAttachmentTypeName = Utils.GetDBString(rdr["StaffAttendanceAttachmentTypeName"]),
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
        /// Blocking counterpart that hands Utils.W's reader to the overload below and returns its
        /// list unchanged.
        /// </summary>
        public static List<StaffAttendanceAttachmentType> StaffAttendanceAttachmentType_X(string sql)
        {
            return StaffAttendanceAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// The reader is disposed when this returns, whether it held rows, none, or was null.
        /// </summary>
        public static List<StaffAttendanceAttachmentType> StaffAttendanceAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var collection = new List<StaffAttendanceAttachmentType>();
                while (rdr.Read())
                {
                    var x = new StaffAttendanceAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        StaffAttendanceAttachmentTypeName = Utils.GetDBString(rdr["StaffAttendanceAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };

                    // Rows are added as read, so duplicates in the result set stay duplicated in
                    // the list.
                    collection.Add(x);
                }

                return collection;
            }
        }




    }
}
