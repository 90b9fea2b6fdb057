/*
 * Builds OtherExpense lists from SQL results, one object per row. The string overloads only fetch
 * a SqlDataReader from Utils (awaiting V, or calling W). The reader overload maps each row and
 * disposes the reader. It returns null for a null reader and an empty list when there are no rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Async overload: awaits Utils.V, then maps the reader with the overload below.
        /// </summary>
        public async static Task<List<OtherExpense>> OtherExpense(string sql)
        {
            var rdr = await Utils.V(sql); return OtherExpense(rdr);
        }
        /// <summary>
        /// Synchronous path: gets the reader from Utils.W and passes it to the reader overload,
        /// which disposes it.
        /// </summary>
        public static List<OtherExpense> OtherExpense_X(string sql)
        {
            // Set to strongly type 
            return OtherExpense(Utils.W(sql));
        }
        public static List<OtherExpense> OtherExpense(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) return null; List<OtherExpense> DTOs = new List<OtherExpense>();
                while (rdr.Read()) {
                    // Amount is read through GetDBDecimal with a 0 default. GLTransFK, EmployeeFK,
                    // SupplierFK and JobFK also get 0 as their default, while CurrencyFK goes
                    // through the Null helper. Of the foreign keys, only the currency reference is
                    // read without a default.
                    OtherExpense DTO = new OtherExpense()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GLTransFK = Utils.GetDBInt32(rdr["GLTransFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        SupplierFK = Utils.GetDBInt32(rdr["SupplierFK"], 0),
                        SupplierRef = Utils.GetDBString(rdr["SupplierRef"], ""),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    }; DTOs.Add(DTO);
                }
                // The reader is disposed as this return leaves the using block.
                return DTOs;
            }
        }

    }
}
