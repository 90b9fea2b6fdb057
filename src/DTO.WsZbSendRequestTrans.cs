/*
 * Maps payment line rows to WsZbSendRequestTrans objects with beneficiary, debit account,
 * reference, due date and response columns. The string overload awaits Utils.V(sql) for its
 * reader, and WsZbSendRequestTrans_X routes sql.W() to the SqlDataReader overload for a
 * synchronous load. Each overload disposes its reader, returns null for a null reader and
 * otherwise a list in reader order. Both bodies read the same thirty columns and must be changed
 * together.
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
        public async static Task<List<WsZbSendRequestTrans>> WsZbSendRequestTrans(string sql)
        {

            // The using releases the reader however the method leaves, including when a column
            // lookup throws partway through the rows.
            using (var rdr = await Utils.V(sql))
            {

                // Null is kept distinct from an empty list: a query that matches nothing still
                // returns a list with zero items.
                if (rdr == null) return null;
                var ss = new List<WsZbSendRequestTrans>();

                while (rdr.Read())
                {
                    // Thirty columns are read by name. Payment_Due_date must be spelled with its
                    // underscores; the lookup forgives letter case but not other differences, and
                    // a missing column throws on the first row. Amount uses the plain decimal
                    // getter and Payment_Due_date the plain date getter.
                    var s = new WsZbSendRequestTrans
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsZbSendRequestUserFK = Utils.GetDBInt32(rdr["WsZbSendRequestUserFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        BeneficiaryAccount = Utils.GetDBString(rdr["BeneficiaryAccount"]),
                        BeneficiaryAddress = Utils.GetDBString(rdr["BeneficiaryAddress"]),
                        BeneficiaryBankCode = Utils.GetDBString(rdr["BeneficiaryBankCode"]),
                        BeneficiaryBankSortCode = Utils.GetDBString(rdr["BeneficiaryBankSortCode"]),
                        BeneficiaryCategory = Utils.GetDBString(rdr["BeneficiaryCategory"]),
                        BeneficiaryCode = Utils.GetDBString(rdr["BeneficiaryCode"]),
                        BeneficiaryEmail = Utils.GetDBString(rdr["BeneficiaryEmail"]),
                        BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"]),
                        BeneficiaryPhone = Utils.GetDBString(rdr["BeneficiaryPhone"]),
                        DebitAccount = Utils.GetDBString(rdr["DebitAccount"]),
                        DebitAccountName = Utils.GetDBString(rdr["DebitAccountName"]),
                        DebitCurrency = Utils.GetDBString(rdr["DebitCurrency"]),
                        TransactionRef = Utils.GetDBString(rdr["TransactionRef"]),
                        Payment_Due_date = Utils.GetDBDateTime(rdr["Payment_Due_date"]),
                        PaymentType = Utils.GetDBString(rdr["PaymentType"]),
                        ContractNo = Utils.GetDBString(rdr["ContractNo"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        ResponseTransactionRef = Utils.GetDBString(rdr["ResponseTransactionRef"]),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    // Rows keep the order the query returns; nothing here sorts or groups them by
                    // WsZbSendRequestUserFK, so the query must do that if callers need it.
                    ss.Add(s);
                }

                return ss;
            }
        }

        public static List<WsZbSendRequestTrans> WsZbSendRequestTrans_X(string sql)
        {
            // This method returns a List, so the call reaches the SqlDataReader overload rather
            // than the Task-returning one.
            return WsZbSendRequestTrans(sql.W());
        }
        public static List<WsZbSendRequestTrans> WsZbSendRequestTrans(SqlDataReader rdr)
        {
            // The method takes over the reader and disposes it on exit; a null reference is
            // allowed by using and leads to the null return below.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsZbSendRequestTrans>();

                // One pass per row; the loop ends when Read returns false.
                while (rdr.Read())
                {
                    // Must match the async body above column for column; the two are separate
                    // copies, so adding a property to WsZbSendRequestTrans means editing both.
                    var s = new WsZbSendRequestTrans
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsZbSendRequestUserFK = Utils.GetDBInt32(rdr["WsZbSendRequestUserFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"]),
                        BeneficiaryAccount = Utils.GetDBString(rdr["BeneficiaryAccount"]),
                        BeneficiaryAddress = Utils.GetDBString(rdr["BeneficiaryAddress"]),
                        BeneficiaryBankCode = Utils.GetDBString(rdr["BeneficiaryBankCode"]),
                        BeneficiaryBankSortCode = Utils.GetDBString(rdr["BeneficiaryBankSortCode"]),
                        BeneficiaryCategory = Utils.GetDBString(rdr["BeneficiaryCategory"]),
                        BeneficiaryCode = Utils.GetDBString(rdr["BeneficiaryCode"]),
                        BeneficiaryEmail = Utils.GetDBString(rdr["BeneficiaryEmail"]),
                        BeneficiaryName = Utils.GetDBString(rdr["BeneficiaryName"]),
                        BeneficiaryPhone = Utils.GetDBString(rdr["BeneficiaryPhone"]),
                        DebitAccount = Utils.GetDBString(rdr["DebitAccount"]),
                        DebitAccountName = Utils.GetDBString(rdr["DebitAccountName"]),
                        DebitCurrency = Utils.GetDBString(rdr["DebitCurrency"]),
                        TransactionRef = Utils.GetDBString(rdr["TransactionRef"]),
                        Payment_Due_date = Utils.GetDBDateTime(rdr["Payment_Due_date"]),
                        PaymentType = Utils.GetDBString(rdr["PaymentType"]),
                        ContractNo = Utils.GetDBString(rdr["ContractNo"]),
                        ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
                        ResponseTransactionRef = Utils.GetDBString(rdr["ResponseTransactionRef"]),
                        BeneficiaryFK = Utils.GetDBInt32(rdr["BeneficiaryFK"]),

                        // Audit columns

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),


                    };

                    // If any getter throws, the rows mapped so far are lost, because the list is
                    // only returned after the last Read.
                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
