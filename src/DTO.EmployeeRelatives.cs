/*
 * Builds EmployeeRelatives objects from SQL result rows, one per row, in reader order. The async
 * overload awaits a reader from Utils.V, and the _X method passes the result of Utils.W to the
 * reader overload. Both loops map the same thirteen columns with the same helpers and defaults, so
 * they must be edited together.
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
        /// Queries sql and returns a <c>List&lt; EmployeeRelatives &gt;</c>
        /// </summary>
        public static async Task<List<EmployeeRelatives>> EmployeeRelatives(string sql)
        {
            // The using block disposes the awaited reader on return and on any exception thrown
            // while mapping.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null means no reader was obtained; a query with no matches returns an empty
                // list.
                if (rdr == null) return null;
                List<EmployeeRelatives> list = new List<EmployeeRelatives>();
                while (rdr.Read())
                {
                    EmployeeRelatives dto = new EmployeeRelatives();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // NoncorporateFK and RelationTypeFK are read with GetDBInt32 and 0 as the
                    // default. The reader indexer throws IndexOutOfRangeException if the SQL
                    // leaves either column out.
                    dto.NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0);
                    dto.RelationTypeFK = Utils.GetDBInt32(rdr["RelationTypeFK"], 0);
                    // IsDependentRelative and IsNextOfKin are read as two independent flags, each
                    // with false as its default; the code places no rule between them or across
                    // rows.
                    dto.IsDependentRelative = Utils.GetDBBool(rdr["IsDependentRelative"], false);
                    dto.IsNextOfKin = Utils.GetDBBool(rdr["IsNextOfKin"], false);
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
        /// Queries sql and returns a <c>List&lt; EmployeeRelatives &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeeRelatives> EmployeeRelatives_X(string sql)
        {
            // Passes the result of Utils.W to the reader overload, which disposes it and maps null
            // to null.
            return EmployeeRelatives(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeeRelatives &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeeRelatives> EmployeeRelatives(SqlDataReader rdr)
        {
            // The reader handed in is disposed by this method, so the caller must not use it after
            // the call.
            using (rdr)
            {
                // A null reader gives null, and a reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<EmployeeRelatives> list = new List<EmployeeRelatives>();
                while (rdr.Read())
                {
                    EmployeeRelatives dto = new EmployeeRelatives();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0);
                    dto.RelationTypeFK = Utils.GetDBInt32(rdr["RelationTypeFK"], 0);
                    dto.IsDependentRelative = Utils.GetDBBool(rdr["IsDependentRelative"], false);
                    dto.IsNextOfKin = Utils.GetDBBool(rdr["IsNextOfKin"], false);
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
