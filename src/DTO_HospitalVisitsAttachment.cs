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
        /// Each row becomes one attachment. The reader is disposed on exit, and a null reader
        /// yields null, not an empty list.
        /// </summary>
        public static List<HospitalVisitsAttachment> HospitalVisitsAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HospitalVisitsAttachment> vOut = new List<HospitalVisitsAttachment>();
                while (rdr.Read())
                {
                    HospitalVisitsAttachment temp = new HospitalVisitsAttachment();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // A NULL parent visit key becomes 0. No real visit has that key, so filters on
                    // it must exclude 0.
                    temp.HospitalVisitsFK = Utils.GetDBInt32(rdr["HospitalVisitsFK"], 0);
                    temp.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize stays null when unknown. It is not coerced to 0, so a genuinely
                    // empty file can still be told apart.
                    temp.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    temp.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    temp.Notes = Utils.GetDBString(rdr["Notes"], "");
                    // AttachmentType is a nullable type key and can be unset on a row.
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
        /// Async overload keyed by SQL text. Its result is null when the reader from Utils.X is
        /// null.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string sql)
        {
            return HospitalVisitsAttachment(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous twin of the async overload, reading through Utils.W instead of Utils.X.
        /// </summary>
        public static List<HospitalVisitsAttachment> HospitalVisitsAttachment_X(string sql)
        {
            return HospitalVisitsAttachment(Utils.W(sql));
        }
        #endregion
    }
}
