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
        /// Maps HotelStays attachment rows and disposes the reader. A null reader returns null.
        /// </summary>
        public static List<HotelStaysAttachment> HotelStaysAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HotelStaysAttachment> vOut = new List<HotelStaysAttachment>();
                while (rdr.Read())
                {
                    HotelStaysAttachment temp = new HotelStaysAttachment();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // A NULL parent stay key becomes 0, never null, so 0 marks an unlinked row.
                    temp.HotelStaysFK = Utils.GetDBInt32(rdr["HotelStaysFK"], 0);
                    temp.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize is nullable, so an unknown size stays null instead of being read as
                    // 0.
                    temp.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    temp.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    temp.Notes = Utils.GetDBString(rdr["Notes"], "");
                    // AttachmentType may be unset, and then it stays null.
                    temp.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    temp.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Awaits Utils.X, then maps the rows. The caller gets null when no reader is returned.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HotelStaysAttachment>> HotelStaysAttachment(string sql)
        {
            return HotelStaysAttachment(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Blocking counterpart that maps the reader from Utils.W.
        /// </summary>
        public static List<HotelStaysAttachment> HotelStaysAttachment_X(string sql)
        {
            return HotelStaysAttachment(Utils.W(sql));
        }
        #endregion
    }
}
