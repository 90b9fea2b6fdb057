/*
 * Maps SQL result rows to EmployeeTaxAuthority objects, one per row, in reader order. The async
 * overload awaits a reader from Utils.V. The _X method sends the result of Utils.W through the
 * reader overload. Both loops read the same fourteen columns with the same helpers and defaults,
 * so a column edit must be made in both.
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
        /// Queries sql and returns a <c>List&lt; EmployeeTaxAuthority &gt;</c>
        /// </summary>
        public static async Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority(string sql)
        {
            // The using block disposes the awaited reader whether the loop finishes or a
            // conversion throws.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader returns null, while an empty result returns an empty list.
                if (rdr == null) return null;
                List<EmployeeTaxAuthority> list = new List<EmployeeTaxAuthority>();
                while (rdr.Read())
                {
                    EmployeeTaxAuthority dto = new EmployeeTaxAuthority();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // TaxAuthorityFK uses GetDBInt32 with 0 as the default, while TaxTypeFK on the
                    // next line uses the Null helper, so the two follow different rules for empty
                    // values.
                    dto.TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0);
                    dto.TaxTypeFK = Utils.GetDBInt32Null(rdr["TaxTypeFK"]);
                    // Both DateStarted and DateStopped use GetDBDateTimeNull here, unlike
                    // EmployeePencom, where DateStarted goes through GetDBDateTime with no
                    // default.
                    dto.DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]);
                    dto.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    // TaxID is read as text with "" as its default, and the indexer throws
                    // IndexOutOfRangeException if the SQL does not select it.
                    dto.TaxID = Utils.GetDBString(rdr["TaxID"], "");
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
        /// Queries sql and returns a <c>List&lt; EmployeeTaxAuthority &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeeTaxAuthority> EmployeeTaxAuthority_X(string sql)
        {
            // Passes the result of Utils.W to the reader overload, which handles disposal and the
            // null case.
            return EmployeeTaxAuthority(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeeTaxAuthority &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeeTaxAuthority> EmployeeTaxAuthority(SqlDataReader rdr)
        {
            // The caller's reader is owned and disposed by this method, so it must not be read
            // after the call.
            using (rdr)
            {
                // Returns null for a null reader and an empty list for a reader with no rows.
                if (rdr == null) return null;
                List<EmployeeTaxAuthority> list = new List<EmployeeTaxAuthority>();
                while (rdr.Read())
                {
                    EmployeeTaxAuthority dto = new EmployeeTaxAuthority();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0);
                    dto.TaxTypeFK = Utils.GetDBInt32Null(rdr["TaxTypeFK"]);
                    dto.DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]);
                    dto.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    dto.TaxID = Utils.GetDBString(rdr["TaxID"], "");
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
