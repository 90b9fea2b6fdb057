/*
 * Converts rows from a result set into EmployeePreviousWorkHistoryAttachment objects, one per row,
 * in reader order. The async overload awaits a reader from Utils.V. The _X method feeds the result
 * of Utils.W into the reader overload. Both loops read the same fourteen columns with the same
 * helpers and defaults, so the two must be kept in step when the columns change.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachment &gt;</c>
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string sql)
        {
            // The using block closes the awaited reader on every exit path, including an exception
            // thrown by a column lookup.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader returns null; a result with no rows returns an empty list, so a
                // caller needs to handle both.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistoryAttachment> list = new List<EmployeePreviousWorkHistoryAttachment>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistoryAttachment dto = new EmployeePreviousWorkHistoryAttachment();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // EmployeePreviousWorkHistoryFK is read with GetDBInt32 and 0 as its default.
                    // The reader indexer throws IndexOutOfRangeException for any name the SQL does
                    // not select, so all fourteen columns must be present.
                    dto.EmployeePreviousWorkHistoryFK = Utils.GetDBInt32(rdr["EmployeePreviousWorkHistoryFK"], 0);
                    // Filename, MimeType and Notes pass "" as the default to GetDBString, while
                    // FileSize and AttachmentType use the Int32 Null helper, so the text and
                    // numeric fields follow different empty-value rules.
                    dto.Filename = Utils.GetDBString(rdr["Filename"], "");
                    dto.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    dto.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachment &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeePreviousWorkHistoryAttachment> EmployeePreviousWorkHistoryAttachment_X(string sql)
        {
            // Passes the result of Utils.W to the reader overload below, which takes care of
            // disposal and the null case.
            return EmployeePreviousWorkHistoryAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachment &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeePreviousWorkHistoryAttachment> EmployeePreviousWorkHistoryAttachment(SqlDataReader rdr)
        {
            // This method disposes the reader it receives, so the caller must not read from it
            // afterwards.
            using (rdr)
            {
                // Null in gives null out; an open reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistoryAttachment> list = new List<EmployeePreviousWorkHistoryAttachment>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistoryAttachment dto = new EmployeePreviousWorkHistoryAttachment();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeePreviousWorkHistoryFK = Utils.GetDBInt32(rdr["EmployeePreviousWorkHistoryFK"], 0);
                    // Each file row becomes one object; duplicate rows are not merged.
                    dto.Filename = Utils.GetDBString(rdr["Filename"], "");
                    dto.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    dto.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
