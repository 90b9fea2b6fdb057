using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query; the overload takes ownership of the reader.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BillBoardBookingPayment>> BillBoardBookingPayment(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BillBoardBookingPayment(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant using MyCode.Utils.W.
        /// </summary>
        public static List<BillBoardBookingPayment> BillBoardBookingPayment_X(string sql)
        {
            return DTO.BillBoardBookingPayment(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps booking-payment rows in order. Booking, bank account, amount and transaction date
        /// use non-nullable getters; currency, value date and payer may be null. The reader is
        /// disposed on every path.
        /// </summary>
        public static List<BillBoardBookingPayment> BillBoardBookingPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null, unlike the empty list returned for zero rows.
                if (rdr == null) return null;
                var list = new List<BillBoardBookingPayment>();

                while (rdr.Read())
                {
                    var obj = new BillBoardBookingPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BillBoardBookingFK = MyCode.Utils.GetDBInt32(rdr["BillBoardBookingFK"]),
                        AmountPaid = MyCode.Utils.GetDBDecimal(rdr["AmountPaid"]),
                        CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = MyCode.Utils.GetDBInt32(rdr["BankAccountFK"]),
                        PaymentRef = MyCode.Utils.GetDBString(rdr["PaymentRef"]),
                        ReceiptRef = MyCode.Utils.GetDBString(rdr["ReceiptRef"]),
                        PaidBy = MyCode.Utils.GetDBInt32Null(rdr["PaidBy"]),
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
