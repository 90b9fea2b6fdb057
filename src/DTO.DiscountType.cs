/*
 * Loads discount type rows from SQL into DiscountType objects: the async and _X entry points each
 * get a reader from Utils and hand it to the reader overload, which maps every row and disposes
 * the reader.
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

		/// <summary>
		/// The reader overload runs only after the awaited Utils.V result has arrived, so mapping
		/// never starts on an unfinished query.
		/// </summary>
		public static async Task<List<DiscountType>> DiscountType(string sql)
        { return DTO.DiscountType(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<DiscountType> DiscountType_X(string sql)
        { return DTO.DiscountType(Utils.W(sql)); }

				 public static List<DiscountType> DiscountType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null, while a query that returns no rows yields an empty
                // list.
                if (rdr == null) { return null; }
                List<DiscountType> s = new List<DiscountType>();

                while (rdr.Read())
                {
                    // Columns are looked up by name from ColumnNames.Names, and any name missing
                    // from the SELECT makes the indexer throw IndexOutOfRangeException.
                    DiscountType ba = new DiscountType
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        DiscountTypeName = Utils.GetDBString(rdr[ColumnNames.Names[456]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0)
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

    }
}
