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
        /// Maps incorporation types and disposes the reader. Null in gives null out.
        /// </summary>
        public static List<IncorporationType> IncorporationType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<IncorporationType> vOut = new List<IncorporationType>();
                while (rdr.Read())
                {
                    IncorporationType temp = new IncorporationType();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.IncorporationTypeName = Utils.GetDBString(rdr["IncorporationTypeName"], "");
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    // A NULL CacPrefix becomes an empty string.
                    temp.CacPrefix = Utils.GetDBString(rdr["CacPrefix"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Async loader through Utils.X.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<IncorporationType>> IncorporationType(string sql)
        {
            return IncorporationType(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Blocking loader through Utils.W.
        /// </summary>
        public static List<IncorporationType> IncorporationType_X(string sql)
        {
            return IncorporationType(Utils.W(sql));
        }
        #endregion
    }
}
