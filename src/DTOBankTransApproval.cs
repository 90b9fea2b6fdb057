using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Async entry point: awaits the query, then hands the reader to the overload below, which
        /// owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BankTransApproval>> BankTransApproval(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BankTransApproval(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous counterpart; the reader comes from MyCode.Utils.W and goes to the same
        /// mapping overload.
        /// </summary>
        public static List<BankTransApproval> BankTransApproval_X(string sql)
        {
            return DTO.BankTransApproval(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps approval rows in reader order and disposes the reader, including when it is null or
        /// a column read throws. The transaction and signatory keys are read as non-nullable, so
        /// those columns must be present in the query.
        /// </summary>
        public static List<BankTransApproval> BankTransApproval(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<BankTransApproval>();

                while (rdr.Read())
                {
                    var obj = new BankTransApproval
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BankTransactionFK = MyCode.Utils.GetDBInt32(rdr["BankTransactionFK"]),
                        BankAccountSignatoryFK = MyCode.Utils.GetDBInt32(rdr["BankAccountSignatoryFK"]),
                        Otp = MyCode.Utils.GetDBString(rdr["Otp"]),
                        OtpVerify = MyCode.Utils.GetDBString(rdr["OtpVerify"]),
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
