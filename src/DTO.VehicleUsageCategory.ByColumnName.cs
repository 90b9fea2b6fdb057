/*
 * Builds VehicleUsageCategory objects from the rows of a SQL query. The async overload awaits
 * V(sql) and the _X overload calls W(sql). Both give their reader to the reader overload, which
 * maps each row by column name and disposes the reader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== VehicleUsageCategory
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategory(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleUsageCategory(rdr);
        }

        public static List<VehicleUsageCategory> VehicleUsageCategory_X(string sql)
        {
            return VehicleUsageCategory(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// This method disposes the reader it is given. It returns null for a null reader and an
        /// empty list when there are no rows.
        /// </summary>
        public static List<VehicleUsageCategory> VehicleUsageCategory(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<VehicleUsageCategory>();
                while (rdr.Read())
                {
                    // ParentFK is read through the Null helper and kept as a plain id. No parent
                    // lookup happens and no tree is built, so callers must link categories
                    // themselves.
                    var d = new VehicleUsageCategory()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        UsageCategoryName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["UsageCategoryName"], ""),
                        ParentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(d);
                }
                // The returned list is ordered as the query returned its rows.
                return s;
            }
        }
    }
}
