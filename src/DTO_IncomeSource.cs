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
        /// Maps income sources. The reader is disposed, and a null reader returns null rather than
        /// an empty list.
        /// </summary>
        public static List<IncomeSource> IncomeSource(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<IncomeSource> vOut = new List<IncomeSource>();
                while (rdr.Read())
                {
                    IncomeSource temp = new IncomeSource();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    temp.IncomeSourceName = Utils.GetDBString(rdr["IncomeSourceName"], "");
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    // A NULL CalcSql becomes an empty string, so callers must check for empty
                    // before using it.
                    temp.CalcSql = Utils.GetDBString(rdr["CalcSql"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Awaits Utils.X and maps the result. That result can be null.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<IncomeSource>> IncomeSource(string sql)
        {
            return IncomeSource(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous counterpart that reads through Utils.W.
        /// </summary>
        public static List<IncomeSource> IncomeSource_X(string sql)
        {
            return IncomeSource(Utils.W(sql));
        }
        #endregion
    }
}
