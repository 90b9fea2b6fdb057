using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the query; the overload owns and disposes the reader.
        /// </summary>
        #if REPEAT // built in DTO.BankAccountMandate-BillBoardSize.cs
        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachment(string sql)
        {
            var rdr = await MyCode.DABase.SelectAsync(sql);
            return BillBoardBookingAttachment(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous variant through MyCode.Utils.W.
        /// </summary>
        public static List<BillBoardBookingAttachment> BillBoardBookingAttachment_X(string sql)
        {
            return DTO.BillBoardBookingAttachment(MyCode.Utils.W(sql));
        }


        /// <summary>
        /// Maps attachment rows in order. Each row needs a non-null BillBoardBookingFK; FileSize
        /// and AttachmentType may be null, so attachments with no size or type still load.
        /// </summary>
        public static List<BillBoardBookingAttachment> BillBoardBookingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null, not an empty list.
                if (rdr == null) return null;
                var list = new List<BillBoardBookingAttachment>();

                while (rdr.Read())
                {
                    var obj = new BillBoardBookingAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        BillBoardBookingFK = MyCode.Utils.GetDBInt32(rdr["BillBoardBookingFK"]),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"]),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
