using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query, then maps it; the overload disposes the reader.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BenefitInKind>> BenefitInKind(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BenefitInKind(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant using MyCode.Utils.W.
        /// </summary>
        public static List<BenefitInKind> BenefitInKind_X(string sql)
        {
            return DTO.BenefitInKind(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps benefit-in-kind rows in order. Staff, tax authority, benefit type, start date and
        /// monthly value use non-nullable getters; only DateStopped may be absent, so an open-ended
        /// benefit keeps a null stop date.
        /// </summary>
        public static List<BenefitInKind> BenefitInKind(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<BenefitInKind>();

                while (rdr.Read())
                {
                    var obj = new BenefitInKind
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        CustomerTaxAuthorityFK = MyCode.Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"]),
                        Staff = MyCode.Utils.GetDBInt32(rdr["Staff"]),
                        BenefitTypeFK = MyCode.Utils.GetDBInt32(rdr["BenefitTypeFK"]),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        MonthlyMonetaryEquivalent = MyCode.Utils.GetDBDecimal(rdr["MonthlyMonetaryEquivalent"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),


                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
