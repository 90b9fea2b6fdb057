/*
 * Maps request header rows to WsZbSendRequestUser objects: company, user and password columns, two
 * flags, response code and text, three totals, a WsZbApiFK column, audit columns, and four
 * optional link or date columns. The string overload awaits Utils.V(sql) for its reader;
 * WsZbSendRequestUser_X passes sql.W() to the SqlDataReader overload for a synchronous load. Both
 * return null for a null reader and otherwise one object per row in reader order, and both bodies
 * must read the same twenty-seven columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public async static Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(string sql)
        {

            using (var rdr = await Utils.V(sql))
            {

                // Null only when no reader exists; an empty result gives a list with no items.
                if (rdr == null) return null;
                var ss = new List<WsZbSendRequestUser>();

                // Read returns false after the last row, which also ends the loop at once for an
                // empty result.
                while (rdr.Read())
                {
                    // All twenty-seven columns are required by name. TotalFailed, TotalProcessed
                    // and TotalRecordReceived use the decimal Null getter, and the four columns
                    // after SysRef use Null getters too, while WsZbApiFK and SenderFK use the
                    // plain int getter and the two flags the plain bool getter.
                    var s = new WsZbSendRequestUser
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsZbApiFK = Utils.GetDBInt32(rdr["WsZbApiFK"]),
                        TransactionId = Utils.GetDBString(rdr["TransactionId"]),
                        IsAsynch = Utils.GetDBBool(rdr["IsAsynch"]),
                        CompanyCode = Utils.GetDBString(rdr["CompanyCode"]),
                        UserID = Utils.GetDBString(rdr["UserID"]),
                        Password = Utils.GetDBString(rdr["Password"]),
                        BulkDebitReference = Utils.GetDBString(rdr["BulkDebitReference"]),
                        IsUseSingleDebitMultiplecredit = Utils.GetDBBool(rdr["IsUseSingleDebitMultiplecredit"]),
                        HashValue = Utils.GetDBString(rdr["HashValue"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        TotalFailed = Utils.GetDBDecimalNull(rdr["TotalFailed"]),
                        TotalProcessed = Utils.GetDBDecimalNull(rdr["TotalProcessed"]),
                        TotalRecordReceived = Utils.GetDBDecimalNull(rdr["TotalRecordReceived"]),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                        #region Section 1


                        // FK's
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        #endregion
                        #region Section 2


                        // Regulars

                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        #endregion
                        #region Section 3


                        // FK's
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),

                        #endregion

                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),

                    };

                    // Each row becomes one object; duplicate rows from a join are not merged.
                    ss.Add(s);
                }

                return ss;
            }
        }

        public static List<WsZbSendRequestUser> WsZbSendRequestUser_X(string sql)
        {
            // Binding goes to the SqlDataReader overload because that is the only one returning a
            // List; nothing on this path awaits.
            return WsZbSendRequestUser(sql.W());
        }
        public static List<WsZbSendRequestUser> WsZbSendRequestUser(SqlDataReader rdr)
        {
            // Disposing here closes the caller's reader as well; a null reader is accepted by
            // using and becomes a null result.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsZbSendRequestUser>();

                while (rdr.Read())
                {
                    // The #region markers only group lines in the editor and change nothing at run
                    // time. The columns after SysRef are the same four as in
                    // WsBrarerexApiPaymentRequest, read with the same getters. This body must stay
                    // identical to the async one.
                    var s = new WsZbSendRequestUser
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsZbApiFK = Utils.GetDBInt32(rdr["WsZbApiFK"]),
                        TransactionId = Utils.GetDBString(rdr["TransactionId"]),
                        IsAsynch = Utils.GetDBBool(rdr["IsAsynch"]),
                        CompanyCode = Utils.GetDBString(rdr["CompanyCode"]),
                        UserID = Utils.GetDBString(rdr["UserID"]),
                        Password = Utils.GetDBString(rdr["Password"]),
                        BulkDebitReference = Utils.GetDBString(rdr["BulkDebitReference"]),
                        IsUseSingleDebitMultiplecredit = Utils.GetDBBool(rdr["IsUseSingleDebitMultiplecredit"]),
                        HashValue = Utils.GetDBString(rdr["HashValue"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        TotalFailed = Utils.GetDBDecimalNull(rdr["TotalFailed"]),
                        TotalProcessed = Utils.GetDBDecimalNull(rdr["TotalProcessed"]),
                        TotalRecordReceived = Utils.GetDBDecimalNull(rdr["TotalRecordReceived"]),
                        SenderFK = Utils.GetDBInt32(rdr["SenderFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),

                        #region Section 1


                        // FK's
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        #endregion
                        #region Section 2


                        // Regulars

                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        #endregion
                        #region Section 3


                        // FK's
                        CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),

                        #endregion

                        IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),

                    };

                    // A getter that throws partway drops every row mapped before it, since the
                    // list is returned only after the loop.
                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
