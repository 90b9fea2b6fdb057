/*
 * Maps rows of a result set to EmployeePencom objects, one per row in reader order. The async
 * overload awaits a reader from Utils.V for the SQL text. The _X method passes the result of
 * Utils.W to the reader overload, which maps a reader it is handed. Both mapping loops read the
 * same thirteen columns with the same helpers and defaults, so a column change must be made in
 * both.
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
        /// Queries sql and returns a <c>List&lt; EmployeePencom &gt;</c>
        /// </summary>
        public static async Task<List<EmployeePencom>> EmployeePencom(string sql)
        {
            // The reader is disposed when this block ends, whether the list is returned or a
            // column lookup throws part way through the rows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null here means no reader was obtained; a query that matches nothing still
                // returns an empty list.
                if (rdr == null) return null;
                List<EmployeePencom> list = new List<EmployeePencom>();
                while (rdr.Read())
                {
                    EmployeePencom dto = new EmployeePencom();
                    // Each column is looked up by name through the reader indexer, which throws
                    // IndexOutOfRangeException when the SQL does not select that name, so the
                    // query must return all thirteen columns read below.
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.PencomManagerFK = Utils.GetDBInt32(rdr["PencomManagerFK"], 0);
                    // DateStarted goes through GetDBDateTime, which takes no default argument,
                    // whereas DateStopped uses the Null variant; keep that split if either
                    // column's rules change.
                    dto.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    dto.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    dto.PencomID = Utils.GetDBString(rdr["PencomID"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePencom &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeePencom> EmployeePencom_X(string sql)
        {
            // Whatever Utils.W returns is handed straight to the reader overload below, so
            // disposal and the null-in, null-out rule come from that method.
            return EmployeePencom(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeePencom &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeePencom> EmployeePencom(SqlDataReader rdr)
        {
            // From here on this method owns the caller's reader: once it returns, the reader is
            // closed and must not be read again.
            using (rdr)
            {
                if (rdr == null) return null;
                List<EmployeePencom> list = new List<EmployeePencom>();
                while (rdr.Read())
                {
                    EmployeePencom dto = new EmployeePencom();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.PencomManagerFK = Utils.GetDBInt32(rdr["PencomManagerFK"], 0);
                    dto.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    dto.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    dto.PencomID = Utils.GetDBString(rdr["PencomID"], "");
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
