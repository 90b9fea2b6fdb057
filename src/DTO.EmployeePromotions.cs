/*
 * Converts SQL result rows into EmployeePromotions objects, one per row, in reader order. The
 * async overload awaits a reader from Utils.V. The _X method hands the result of Utils.W to the
 * reader overload. Both loops read the same twenty columns with the same helpers and defaults, so
 * any change to the column list must be copied between them.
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
        /// Queries sql and returns a <c>List&lt; EmployeePromotions &gt;</c>
        /// </summary>
        public static async Task<List<EmployeePromotions>> EmployeePromotions(string sql)
        {
            // The using block closes the awaited reader on both the normal return and any
            // exception raised while rows are mapped.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader yields null; no matching rows yield an empty list.
                if (rdr == null) return null;
                List<EmployeePromotions> list = new List<EmployeePromotions>();
                while (rdr.Read())
                {
                    EmployeePromotions dto = new EmployeePromotions();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // FromGLFK and ToGLFK use GetDBInt32 with 0 as the default, while FromRankFK
                    // and ToRankFK further down use the Null helper, so the two pairs follow
                    // different empty-value rules.
                    dto.FromGLFK = Utils.GetDBInt32(rdr["FromGLFK"], 0);
                    dto.ToGLFK = Utils.GetDBInt32(rdr["ToGLFK"], 0);
                    // EffectiveDate uses GetDBDateTime, which takes no default argument, unlike
                    // the audit, review and approval dates, which use the Null variant.
                    dto.EffectiveDate = Utils.GetDBDateTime(rdr["EffectiveDate"]);
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // The indexer throws IndexOutOfRangeException for any name the SQL did not
                    // select, so a query written before these later columns existed will fail
                    // here.
                    dto.FromRankFK = Utils.GetDBInt32Null(rdr["FromRankFK"]);
                    dto.ToRankFK = Utils.GetDBInt32Null(rdr["ToRankFK"]);
                    // The review and approval who-and-when pairs are each read on their own; the
                    // code does not check that a person and a date are both present.
                    dto.ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]);
                    dto.ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]);
                    dto.ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]);
                    dto.ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]);
                    // ChangesCount is read through GetDBByteNull, so the source column must
                    // convert through that helper rather than the Int32 ones used elsewhere.
                    dto.ChangesCount = Utils.GetDBByteNull(rdr["ChangesCount"]);
                    list.Add(dto);
                }
                return list;
            }
        }

        /// <summary>
        /// Queries sql and returns a <c>List&lt; EmployeePromotions &gt;</c> - do not wait for result
        /// </summary>
        public static List<EmployeePromotions> EmployeePromotions_X(string sql)
        {
            // Passes the result of Utils.W to the reader overload, which closes it and returns
            // null for a null reader.
            return EmployeePromotions(Utils.W(sql));
        }

        /// <summary>
        /// Runs Datareader and returns a <c>List&lt; EmployeePromotions &gt;</c> - and disposes Datareader
        /// </summary>
        public static List<EmployeePromotions> EmployeePromotions(SqlDataReader rdr)
        {
            // This method takes ownership of the reader it receives and disposes it on every exit.
            using (rdr)
            {
                // Null in gives null out; an empty result gives an empty list.
                if (rdr == null) return null;
                List<EmployeePromotions> list = new List<EmployeePromotions>();
                while (rdr.Read())
                {
                    EmployeePromotions dto = new EmployeePromotions();
                    dto.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    dto.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    dto.FromGLFK = Utils.GetDBInt32(rdr["FromGLFK"], 0);
                    dto.ToGLFK = Utils.GetDBInt32(rdr["ToGLFK"], 0);
                    dto.EffectiveDate = Utils.GetDBDateTime(rdr["EffectiveDate"]);
                    dto.Notes = Utils.GetDBString(rdr["Notes"], "");
                    dto.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    dto.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    dto.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    dto.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    dto.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    dto.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    dto.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    dto.FromRankFK = Utils.GetDBInt32Null(rdr["FromRankFK"]);
                    dto.ToRankFK = Utils.GetDBInt32Null(rdr["ToRankFK"]);
                    dto.ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]);
                    dto.ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]);
                    dto.ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]);
                    dto.ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]);
                    dto.ChangesCount = Utils.GetDBByteNull(rdr["ChangesCount"]);
                    list.Add(dto);
                }
                return list;
            }
        }

    }
}
