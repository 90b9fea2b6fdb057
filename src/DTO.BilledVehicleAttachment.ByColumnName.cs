/*
 * Builds a list of BilledVehicleAttachment objects, one per row of a SQL query result. The async
 * overload awaits V(sql) and the _X overload passes W(sql) straight through. Both then hand the
 * result to the reader overload, which maps each named column onto a property and disposes the
 * reader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleAttachment
        public static async Task<List<BilledVehicleAttachment>> BilledVehicleAttachment(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleAttachment(rdr);
        }

        public static List<BilledVehicleAttachment> BilledVehicleAttachment_X(string sql)
        {
            return BilledVehicleAttachment(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// This overload takes ownership of the reader and disposes it on return, so callers must
        /// not read from it afterwards. A null reader gives null, while a reader with no rows gives
        /// an empty list.
        /// </summary>
        public static List<BilledVehicleAttachment> BilledVehicleAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicleAttachment>();
                // Read walks only the first result set. List order is the query's row order, so
                // any sorting has to come from the SQL.
                while (rdr.Read())
                {
                    // Columns are found by name, so the query may return them in any order, but
                    // the SqlDataReader indexer throws if a named column is absent. FileSize,
                    // AttachmentType and the audit columns go through the Null helpers, which get
                    // no fallback argument.
                    var d = new BilledVehicleAttachment()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledVehicleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BilledVehicleFK"], 0),
                        Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
                return s;
            }
        }
    }
}
