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
        /// Maps identification types. The reader is disposed on exit, and a null reader yields
        /// null.
        /// </summary>
        public static List<IdentificationType> IdentificationType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<IdentificationType> vOut = new List<IdentificationType>();
                while (rdr.Read())
                {
                    IdentificationType temp = new IdentificationType();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.IdentificationTypeName = Utils.GetDBString(rdr["IdentificationTypeName"], "");
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    // The issuing country and issuer keys remain nullable. A NULL in either stays
                    // null rather than becoming 0.
                    temp.IssueCountryFK = Utils.GetDBInt32Null(rdr["IssueCountryFK"]);
                    temp.IssuerFK = Utils.GetDBInt32Null(rdr["IssuerFK"]);
                    // A NULL SysRef becomes an empty string, so a missing value and a blank one
                    // look the same.
                    temp.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Async overload over Utils.X.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<IdentificationType>> IdentificationType(string sql)
        {
            return IdentificationType(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous overload over Utils.W.
        /// </summary>
        public static List<IdentificationType> IdentificationType_X(string sql)
        {
            return IdentificationType(Utils.W(sql));
        }
        #endregion
    }
}
