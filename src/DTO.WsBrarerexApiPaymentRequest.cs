/*
 * Maps payment request rows to WsBrarerexApiPaymentRequest objects, one per row. Each row holds
 * batch details such as BatchId, BatchDate, TransactionSum and DebitAccount, a WsBrarerexApiFK
 * column, the audit columns, and four optional link or date columns at the end. The string
 * overload awaits Utils.V(sql) for its reader, and WsBrarerexApiPaymentRequest_X sends sql.W() to
 * the SqlDataReader overload for a synchronous load. Both bodies read the same twenty-one columns
 * and must be changed together.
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
        public async static Task<List<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequest(string sql)
        {

            using (var rdr = await Utils.V(sql))
            {

                // Returns null when there is no reader; zero rows give an empty list instead.
                if (rdr == null) return null;
                var ss = new List<WsBrarerexApiPaymentRequest>();

                // Each pass of this loop maps exactly one row; Read returning false ends it,
                // including on the first call when the query yields no rows.
                while (rdr.Read())
                {
                    // All columns are required by name, including the three in the sections and
                    // IppFundingAccountFK. A query that leaves one out throws when the first row
                    // is mapped. The link columns in the sections, DateConfirmed and
                    // IppFundingAccountFK use nullable getters, so a row may lack them.
                    // WsBrarerexApiFK and SenderFK use the plain getter.
                    var s = new WsBrarerexApiPaymentRequest
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsBrarerexApiFK = Utils.GetDBInt32(rdr["WsBrarerexApiFK"]),
                        BatchId = Utils.GetDBString(rdr["BatchId"]),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"]),
                        Password = Utils.GetDBString(rdr["Password"]),
                        BatchDate = Utils.GetDBDateTime(rdr["BatchDate"]),
                        TransactionSum = Utils.GetDBDecimal(rdr["TransactionSum"]),
                        TransactionMode = Utils.GetDBString(rdr["TransactionMode"]),
                        DebitAccount = Utils.GetDBString(rdr["DebitAccount"]),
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

                    // Rows are appended in the order the query returns them; no sorting or removal
                    // of duplicate EntryID values takes place, so a join that repeats a row gives
                    // repeated objects.
                    ss.Add(s);
                }

                return ss;
            }
        }

        public static List<WsBrarerexApiPaymentRequest> WsBrarerexApiPaymentRequest_X(string sql)
        {
            // The List return type makes this call bind to the SqlDataReader overload, so the
            // whole load, including each Read, runs synchronously.
            return WsBrarerexApiPaymentRequest(sql.W());
        }
        public static List<WsBrarerexApiPaymentRequest> WsBrarerexApiPaymentRequest(SqlDataReader rdr)
        {
            // The using disposes the reader on exit and accepts a null reference, which the check
            // below turns into a null result.
            using (rdr)
            {

                if (rdr == null) return null;
                var ss = new List<WsBrarerexApiPaymentRequest>();

                while (rdr.Read())
                {
                    // The same twenty-one columns as the async overload are read here. The #region
                    // lines are preprocessor directives that only fold the editor view; they do
                    // not affect which members the initializer sets. TransactionSum and BatchDate
                    // use the plain decimal and date getters.
                    var s = new WsBrarerexApiPaymentRequest
                    {
                        // Fields

                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        WsBrarerexApiFK = Utils.GetDBInt32(rdr["WsBrarerexApiFK"]),
                        BatchId = Utils.GetDBString(rdr["BatchId"]),
                        CustomerId = Utils.GetDBString(rdr["CustomerId"]),
                        Password = Utils.GetDBString(rdr["Password"]),
                        BatchDate = Utils.GetDBDateTime(rdr["BatchDate"]),
                        TransactionSum = Utils.GetDBDecimal(rdr["TransactionSum"]),
                        TransactionMode = Utils.GetDBString(rdr["TransactionMode"]),
                        DebitAccount = Utils.GetDBString(rdr["DebitAccount"]),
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

                    // The list grows with each row and is returned only after the reader reaches
                    // its end, so the whole result is held in memory at once.
                    ss.Add(s);
                }

                return ss;
            }
        }


    }
}
