/*
 * Turns invoice discount rows into InvoiceDiscount objects. The async and _X entry points differ
 * only in whether the Utils reader call is awaited, and both leave the mapping and disposal to the
 * reader overload.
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

		public static async Task<List<InvoiceDiscount>> InvoiceDiscount(string sql)
        { return DTO.InvoiceDiscount(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<InvoiceDiscount> InvoiceDiscount_X(string sql)
        { return DTO.InvoiceDiscount(Utils.W(sql)); }

				 public static List<InvoiceDiscount> InvoiceDiscount(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returning null here, rather than an empty list, tells callers that no reader was
                // available.
                if (rdr == null) { return null; }
                List<InvoiceDiscount> s = new List<InvoiceDiscount>();

                while (rdr.Read())
                {
                    // InvoiceFK reads NULL as 0, but DiscountTypeFK and PostingChartFK stay
                    // nullable, so a discount with no type can still be told apart. PostingChartFK
                    // reuses Names index 464, the same entry InspectionTypeFees reads.
                    InvoiceDiscount ba = new InvoiceDiscount
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr[ColumnNames.Names[465]], 0),
                        DiscountTypeFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[466]]),
                        DiscountAmount = Utils.GetDBDecimalNull(rdr[ColumnNames.Names[467]], 0.0m),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[464]]),
                        Notes = Utils.GetDBString(rdr[ColumnNames.Names[447]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0),
                        SysRef = Utils.GetDBString(rdr[ColumnNames.Names[454]], "")
                    };
                    s.Add(ba);
                }
                // The list holds one element per row read, so a query with no rows gives an empty
                // list rather than null.
                return s;
            }
        }

    }
}
