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
        /// Maps industry classification rows and disposes the reader. A null reader returns null.
        /// </summary>
        public static List<IndustryClassification> IndustryClassification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<IndustryClassification> vOut = new List<IndustryClassification>();
                while (rdr.Read())
                {
                    IndustryClassification temp = new IndustryClassification();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // ParentFK stays null on NULL, so a top-level entry keeps a null parent
                    // instead of 0.
                    temp.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
                    temp.IndustryName = Utils.GetDBString(rdr["IndustryName"], "");
                    // SicCode is read as text, so leading zeros are preserved. A NULL code becomes
                    // an empty string.
                    temp.SicCode = Utils.GetDBString(rdr["SicCode"], "");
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
        /// Async loader over Utils.X that hands the reader to the mapper above.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<IndustryClassification>> IndustryClassification(string sql)
        {
            return IndustryClassification(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous loader over Utils.W that hands the reader to the mapper above.
        /// </summary>
        public static List<IndustryClassification> IndustryClassification_X(string sql)
        {
            return IndustryClassification(Utils.W(sql));
        }
        #endregion
    }
}
