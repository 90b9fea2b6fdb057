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
        /// Builds HotelExpense records from the reader and disposes it. A null reader returns null
        /// rather than an empty list.
        /// </summary>
        public static List<HotelExpense> HotelExpense(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HotelExpense> vOut = new List<HotelExpense>();
                while (rdr.Read())
                {
                    HotelExpense temp = new HotelExpense();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // GL transaction, employee, supplier and job keys all default to 0 on NULL,
                    // while the currency key alone stays nullable.
                    temp.GLTransFK = Utils.GetDBInt32(rdr["GLTransFK"], 0);
                    // A NULL amount reads as 0, so totals over these rows treat missing amounts as
                    // zero.
                    temp.Amount = Utils.GetDBDecimal(rdr["Amount"], 0);
                    temp.CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]);
                    temp.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    // A NULL duration also becomes 0, which cannot be told apart from an explicit
                    // zero.
                    temp.Duration = Utils.GetDBInt32(rdr["Duration"], 0);
                    temp.SupplierFK = Utils.GetDBInt32(rdr["SupplierFK"], 0);
                    temp.SupplierRef = Utils.GetDBString(rdr["SupplierRef"], "");
                    temp.JobFK = Utils.GetDBInt32(rdr["JobFK"], 0);
                    temp.Notes = Utils.GetDBString(rdr["Notes"], "");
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
        /// Async overload that awaits Utils.X and passes its reader to the mapper above.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HotelExpense>> HotelExpense(string sql)
        {
            return HotelExpense(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous overload that passes the reader from Utils.W to the same mapper.
        /// </summary>
        public static List<HotelExpense> HotelExpense_X(string sql)
        {
            return HotelExpense(Utils.W(sql));
        }
        #endregion
    }
}
