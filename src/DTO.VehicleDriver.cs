/*
 * Maps each result row into a VehicleDriver and collects the records in reader order. Both string
 * entry points only obtain a reader, one by awaiting Utils.V and one from Utils.W, and pass it to
 * the reader overload, which disposes it and builds the list.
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
		/// The awaited value must bind to the reader overload, because this method has to return a
		/// List while the string overload would give back a Task.
		/// </summary>
		public static async Task<List<VehicleDriver>> VehicleDriver(string sql)
        { return DTO.VehicleDriver(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<VehicleDriver> VehicleDriver_X(string sql)
        { return DTO.VehicleDriver(Utils.W(sql)); }

				 public static List<VehicleDriver> VehicleDriver(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                if (rdr == null) { return null; }
                List<VehicleDriver> s = new List<VehicleDriver>();

                while (rdr.Read())
                {
                    // EntryID is found through Constants._EntryID and every other column through
                    // an index into ColumnNames.Names, so each of those indexes must name a column
                    // the query returns.
                    VehicleDriver ba = new VehicleDriver
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        VehicleFK = Utils.GetDBInt32(rdr[ColumnNames.Names[492]], 0),
                        DriverFK = Utils.GetDBInt32(rdr[ColumnNames.Names[493]], 0),
                        StartDate = Utils.GetDBDateTime(rdr[ColumnNames.Names[461]]),
                        EndDate = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[462]]),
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
                return s;
            }
        }

    }
}
