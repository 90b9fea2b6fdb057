/*
 * Maps rows of a result set to EmployeeQueries objects, one per row, in reader order. The async
 * overload awaits a reader from Utils.V, and the _X method runs the result of Utils.W through the
 * reader overload. Both loops read the same thirteen columns with identical helpers and defaults,
 * so a column change must be applied to both.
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
        /// Queries sql and returns a <c>List&lt; EmployeeQueries &gt;</c>
        /// </summary>
        public static async Task<List<EmployeeQueries>> EmployeeQueries(string sql)
        {
            // The awaited reader is disposed when this block exits, whether by return or by an
            // exception from a column lookup.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Callers get null for a missing reader and an empty list for zero rows.
                if (rdr == null) return null;
                List<EmployeeQueries> list = new List<EmployeeQueries>();
                while (rdr.Read())
                {
                    EmployeeQueries dto = new EmployeeQueries();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // EmployeeQueriedFK and QueriedByFK are both read with GetDBInt32 and 0 as the
                    // default. A name the SQL does not select makes the reader indexer throw
                    // IndexOutOfRangeException.
                    dto.EmployeeQueriedFK = Utils.GetDBInt32(rdr["EmployeeQueriedFK"], 0);
                    dto.QueriedByFK = Utils.GetDBInt32(rdr["QueriedByFK"], 0);
                    // QueriedOn goes through GetDBDateTime with no default argument, unlike the
                    // audit dates, which use the Null variant.
                    dto.QueriedOn = Utils.GetDBDateTime(rdr["QueriedOn"]);
                    // The property and column are both spelled QueySubject, so the SQL must select
                    // a column with exactly that name for this lookup to succeed.
                    dto.QueySubject = Utils.GetDBString(rdr["QueySubject"], "");
                    dto.QueryNotes = Utils.GetDBString(rdr["QueryNotes"], "");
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
        /// Queries sql and returns a <c>List&lt; EmployeeQueries &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeeQueries> EmployeeQueries_X(string sql)
        {
            // Hands the result of Utils.W to the reader overload, so disposal and the null rule
            // come from that method.
            return EmployeeQueries(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeeQueries &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeeQueries> EmployeeQueries(SqlDataReader rdr)
        {
            // The caller's reader is disposed here and must not be read after this call.
            using (rdr)
            {
                // Returns null for a null reader; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<EmployeeQueries> list = new List<EmployeeQueries>();
                while (rdr.Read())
                {
                    EmployeeQueries dto = new EmployeeQueries();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeQueriedFK = Utils.GetDBInt32(rdr["EmployeeQueriedFK"], 0);
                    dto.QueriedByFK = Utils.GetDBInt32(rdr["QueriedByFK"], 0);
                    dto.QueriedOn = Utils.GetDBDateTime(rdr["QueriedOn"]);
                    dto.QueySubject = Utils.GetDBString(rdr["QueySubject"], "");
                    dto.QueryNotes = Utils.GetDBString(rdr["QueryNotes"], "");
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
