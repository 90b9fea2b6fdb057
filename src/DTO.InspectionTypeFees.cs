/*
 * Maps inspection fee rows to InspectionTypeFees objects in the same way as the other loaders. A
 * query entry point produces a reader, and the reader overload walks it once, building one object
 * per row in reader order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public static partial class DTO
    {

		public static async Task<List<InspectionTypeFees>> InspectionTypeFees(string sql)
        { return DTO.InspectionTypeFees(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<InspectionTypeFees> InspectionTypeFees_X(string sql)
        { return DTO.InspectionTypeFees(Utils.W(sql)); }

				 public static List<InspectionTypeFees> InspectionTypeFees(SqlDataReader rdr)
        {
            // The using block closes the reader on every exit, including a failed column lookup,
            // so callers must not read from it afterwards.
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<InspectionTypeFees> s = new List<InspectionTypeFees>();

                while (rdr.Read())
                {
                    // EntryID, InspectionTypeFK, FeeFrequencyFK and RevenueFK turn NULL into 0,
                    // while CurrencyFK, EndDate and PostingChartFK keep NULL as null. The audit
                    // fields use the same Names indexes, 448 to 454, as the other loaders, so
                    // editing one of those entries changes them all.
                    InspectionTypeFees ba = new InspectionTypeFees
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        InspectionTypeFK = Utils.GetDBInt32(rdr[ColumnNames.Names[457]], 0),
                        InspectionFee = Utils.GetDBDecimal(rdr[ColumnNames.Names[458]], 0.0m),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[459]]),
                        FeeFrequencyFK = Utils.GetDBInt32(rdr[ColumnNames.Names[460]], 0),
                        StartDate = Utils.GetDBDateTime(rdr[ColumnNames.Names[461]]),
                        EndDate = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[462]]),
                        RevenueFK = Utils.GetDBInt32(rdr[ColumnNames.Names[463]], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[464]]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0),
                        SysRef = Utils.GetDBString(rdr[ColumnNames.Names[454]], "")
                    };
                    // Rows keep the order the query returns, so any sorting has to come from its
                    // ORDER BY.
                    s.Add(ba);
                }
                return s;
            }
        }

    }
}
