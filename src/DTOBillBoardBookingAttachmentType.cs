using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query and hands the reader to the mapping overload, which disposes it.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BillBoardBookingAttachmentType>> BillBoardBookingAttachmentType(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BillBoardBookingAttachmentType(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant via MyCode.Utils.W.
        /// </summary>
        public static List<BillBoardBookingAttachmentType> BillBoardBookingAttachmentType_X(string sql)
        {
            return DTO.BillBoardBookingAttachmentType(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps attachment-type rows in reader order and disposes the reader on every path.
        /// IsRequired is read with the same bool getter as IsDeleted, and no SysRef column is
        /// expected.
        /// </summary>
        public static List<BillBoardBookingAttachmentType> BillBoardBookingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; no rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<BillBoardBookingAttachmentType>();

                while (rdr.Read())
                {
                    var obj = new BillBoardBookingAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BillBoardBookingAttachmentTypeName = MyCode.Utils.GetDBString(rdr["BillBoardBookingAttachmentTypeName"]),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),


                    };
                    list.Add(obj);
                }
                return list;
            }
        }
    }
}
