/*
 * Maps rows of a result set to EmployeePreviousWorkHistoryAttachmentType objects, one per row, in
 * reader order. The async overload awaits a reader from Utils.V, and the _X method sends the
 * result of Utils.W to the reader overload. Both loops read the same nine columns, so edits must
 * be made in both. Unlike most entities in this class, no SysRef column is read for this type.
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
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachmentType &gt;</c>
        /// </summary>
        public static async Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentType(string sql)
        {
            // The awaited reader is disposed when this block ends, on return or on an exception
            // from a lookup.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Returns null when no reader was obtained, and an empty list when the query
                // matched nothing.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistoryAttachmentType> list = new List<EmployeePreviousWorkHistoryAttachmentType>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistoryAttachmentType dto = new EmployeePreviousWorkHistoryAttachmentType();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Columns are looked up by name; the reader indexer throws
                    // IndexOutOfRangeException for a name the SQL does not return, so the query
                    // must select all nine.
                    dto.EmployeePreviousWorkHistoryAttachmentTypeName = Utils.GetDBString(rdr["EmployeePreviousWorkHistoryAttachmentTypeName"], "");
                    // IsRequired is read with false as its default through GetDBBool.
                    dto.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachmentType &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeePreviousWorkHistoryAttachmentType> EmployeePreviousWorkHistoryAttachmentType_X(string sql)
        {
            // Passes the result of Utils.W to the reader overload, so closing the reader and the
            // null rule follow that method.
            return EmployeePreviousWorkHistoryAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeePreviousWorkHistoryAttachmentType &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeePreviousWorkHistoryAttachmentType> EmployeePreviousWorkHistoryAttachmentType(SqlDataReader rdr)
        {
            // From here on the reader belongs to this method; it is closed when the call returns
            // and must not be reused.
            using (rdr)
            {
                // A null reader gives null; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<EmployeePreviousWorkHistoryAttachmentType> list = new List<EmployeePreviousWorkHistoryAttachmentType>();
                while (rdr.Read())
                {
                    EmployeePreviousWorkHistoryAttachmentType dto = new EmployeePreviousWorkHistoryAttachmentType();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeePreviousWorkHistoryAttachmentTypeName = Utils.GetDBString(rdr["EmployeePreviousWorkHistoryAttachmentTypeName"], "");
                    dto.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
