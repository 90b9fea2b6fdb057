using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleAttachmentType
        public static async Task<List<BilledVehicleAttachmentType>> BilledVehicleAttachmentType(string sql)
        {
            // The reader declared here is disposed both here and in the reader overload.
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleAttachmentType(rdr);
        }

        /// <summary>
        /// This is the blocking counterpart of the async overload, and it uses W.
        /// </summary>
        public static List<BilledVehicleAttachmentType> BilledVehicleAttachmentType_X(string sql)
        {
            return BilledVehicleAttachmentType(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// This method owns and disposes the reader. A null reader gives null, and no rows give an
        /// empty list. This type reads no SysRef column, so a query for it need not select one.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleAttachmentType.cs
        public static List<BilledVehicleAttachmentType> BilledVehicleAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicleAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired falls back to false, so a NULL in the database reads the same as
                    // an explicit false.
                    var d = new BilledVehicleAttachmentType()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledVehicleAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["BilledVehicleAttachmentTypeName"], ""),
                        IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        #endif
    }
}
