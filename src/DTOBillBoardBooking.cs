using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query and delegates mapping; the reader is disposed by the overload.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BillBoardBooking>> BillBoardBooking(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BillBoardBooking(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant using MyCode.Utils.W.
        /// </summary>
        public static List<BillBoardBooking> BillBoardBooking_X(string sql)
        {
            return DTO.BillBoardBooking(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps booking rows in order. The display dates, due date and quantity are non-nullable,
        /// while AmountDue is read as nullable decimal, so a booking can exist before its amount is
        /// set. The reader is disposed on every path.
        /// </summary>
        public static List<BillBoardBooking> BillBoardBooking(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; zero rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<BillBoardBooking>();

                while (rdr.Read())
                {
                    var obj = new BillBoardBooking
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BillBoardRateFK = MyCode.Utils.GetDBInt32(rdr["BillBoardRateFK"]),
                        CustomerFK = MyCode.Utils.GetDBInt32(rdr["CustomerFK"]),
                        AddressLocationFK = MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"]),
                        DisplayStartDate = MyCode.Utils.GetDBDateTime(rdr["DisplayStartDate"]),
                        DisplayEndDate = MyCode.Utils.GetDBDateTime(rdr["DisplayEndDate"]),
                        Quantity = MyCode.Utils.GetDBInt32(rdr["Quantity"]),
                        AmountDue = MyCode.Utils.GetDBDecimalNull(rdr["AmountDue"]),
                        DueDate = MyCode.Utils.GetDBDateTime(rdr["DueDate"]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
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
