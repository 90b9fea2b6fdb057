using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one WsElvedorApiUploadTrans for each row the reader returns. The reader is disposed
        /// when the method ends, so the caller must not read from it afterwards. Each column is
        /// looked up by name, so the query must select every column read below. A missing column
        /// makes the SqlDataReader indexer throw.
        /// </summary>
        public static List<WsElvedorApiUploadTrans> WsElvedorApiUploadTrans(SqlDataReader rdr)
        {
            using (rdr)
            {

                // This check is safe inside the using block because a using statement does nothing
                // on a null resource. A null reader gives null, while a query with no rows gives
                // an empty list. Callers must handle both cases.
                if (rdr == null) return null;
                var ss = new List<WsElvedorApiUploadTrans>();

                while (rdr.Read())
                {
                    // The audit columns are read with the nullable getters, so they may stay
                    // empty. The other columns use the plain getters.
                    var s = new WsElvedorApiUploadTrans
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsElvedorApiUploadFileFK = Utils.GetDBInt32(rdr["WsElvedorApiUploadFileFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"]),
                        Remarks = Utils.GetDBString(rdr["Remarks"]),
                        VendorCode = Utils.GetDBString(rdr["VendorCode"]),
                        VendorName = Utils.GetDBString(rdr["VendorName"]),
                        VendorAcctNumber = Utils.GetDBString(rdr["VendorAcctNumber"]),
                        VendorBankCode = Utils.GetDBString(rdr["VendorBankCode"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        VendorFK = Utils.GetDBInt32(rdr["VendorFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
