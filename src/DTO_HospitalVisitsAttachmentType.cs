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
        /// Lookup rows for attachment types. The reader is disposed on every path, and a null
        /// reader gives null.
        /// </summary>
        public static List<HospitalVisitsAttachmentType> HospitalVisitsAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HospitalVisitsAttachmentType> vOut = new List<HospitalVisitsAttachmentType>();
                while (rdr.Read())
                {
                    HospitalVisitsAttachmentType temp = new HospitalVisitsAttachmentType();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.HospitalVisitsAttachmentTypeName = Utils.GetDBString(rdr["HospitalVisitsAttachmentTypeName"], "");
                    // A NULL IsRequired reads as false, so a type with no value set is treated as
                    // optional.
                    temp.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // This table has no SysRef column read here, so the record's SysRef is left at
                    // its default.
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Awaits Utils.X and maps its reader. The reader is disposed by the mapper, not here.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HospitalVisitsAttachmentType>> HospitalVisitsAttachmentType(string sql)
        {
            return HospitalVisitsAttachmentType(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Blocking variant that maps the reader from Utils.W.
        /// </summary>
        public static List<HospitalVisitsAttachmentType> HospitalVisitsAttachmentType_X(string sql)
        {
            return HospitalVisitsAttachmentType(Utils.W(sql));
        }
        #endregion
    }
}
