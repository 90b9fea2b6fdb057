using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Lookup of stay attachment types. The reader is disposed, and a null reader maps to null.
        /// </summary>
        public static List<HotelStaysAttachmentType> HotelStaysAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HotelStaysAttachmentType> vOut = new List<HotelStaysAttachmentType>();
                while (rdr.Read())
                {
                    HotelStaysAttachmentType temp = new HotelStaysAttachmentType();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.HotelStaysAttachmentTypeName = Utils.GetDBString(rdr["HotelStaysAttachmentTypeName"], "");
                    // A NULL IsRequired reads as false, so an unset type is optional.
                    temp.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRef is not read for this type, so only these columns come from the row.
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Async loader through Utils.X that hands its reader to the mapper.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string sql)
        {
            return HotelStaysAttachmentType(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous loader through Utils.W that hands its reader to the mapper.
        /// </summary>
        public static List<HotelStaysAttachmentType> HotelStaysAttachmentType_X(string sql)
        {
            return HotelStaysAttachmentType(Utils.W(sql));
        }
        #endregion
    }
}
