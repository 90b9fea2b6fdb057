/*
 * Turns SQL query results into lists of typed records for eight row types: two web-service tables,
 * expected deposits and five processing-fee tables. Each type gets three static methods. The first
 * is an async one taking SQL text that awaits Utils.V. The second is a synchronous _X one that
 * passes Utils.W's result straight on. The third is a reader overload that does all the column
 * mapping. Both string forms end in the reader overload, so each type's column list is kept in one
 * place. No fields or shared state are involved, and every reader overload disposes the reader it
 * receives, so callers must not touch that reader afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //------------------------------------------

        #region "new WsTsaRcRequest"
        public static async Task<List<WsTsaRcRequest>> WsTsaRcRequest(string sql)
        {
            // The awaited Utils.V result goes straight into the reader overload below. If that
            // result is null, the caller gets a null list rather than an exception.
            return WsTsaRcRequest(await Utils.V(sql));
        }

        /// <summary>
        /// The _X suffix is what separates this from the async overload. Both take a single string,
        /// and C# cannot overload on return type alone.
        /// </summary>
        public static List<WsTsaRcRequest> WsTsaRcRequest_X(string sql)
        {
            // There is no await here, so the calling thread stays busy until every row has been
            // mapped into the list.
            return WsTsaRcRequest(Utils.W(sql));
        }

        //PROCESS
        public static List<WsTsaRcRequest> WsTsaRcRequest(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit path: after the last row, on the
            // early null return, or when a column lookup throws. Passing a null reader is legal
            // because using skips Dispose for a null reference.
            using (rdr)
            {
                // A null reader yields null, not an empty list, so callers must check for null as
                // well as for Count == 0.
                if (rdr == null)
                    return null;
                // A new list is created on each call. A result set with zero rows leaves it empty,
                // and that empty list is what gets returned.
                List<WsTsaRcRequest> s = new List<WsTsaRcRequest>();
                // Read advances one row and returns false after the last, so each row is visited
                // once. With 3 rows, the loop runs 3 times and the list holds 3 items in result
                // order.
                while (rdr.Read())
                {
     // All twenty columns are looked up by name, so the SQL must select every one of them; order
     // does not matter, and extra columns are ignored. A missing name makes the indexer throw
     // IndexOutOfRangeException, and the exception leaves the method with no list. Fields read
     // through helpers given a default argument (0, empty string, false) differ from the audit,
     // confirmation and foreign-key fields, which use the ...Null helpers with no default.
     WsTsaRcRequest ba = new WsTsaRcRequest
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , WsTsaRcAPIFK = Utils.GetDBInt32(rdr["WsTsaRcAPIFK"] , 0)
        , LoginUser = Utils.GetDBString(rdr["LoginUser"] , "")
        , EncryptedPassword = Utils.GetDBString(rdr["EncryptedPassword"] , "")
        , RX = Utils.GetDBString(rdr["RX"] , "")
        , ResponseCode = Utils.GetDBString(rdr["ResponseCode"] , "")
        , Bearer = Utils.GetDBString(rdr["Bearer"] , "")
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"] )
        , IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"] )
        , IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"] )
        , DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"] )
        , CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"] )
        , PaymentGatewayFK = Utils.GetDBInt32Null(rdr["PaymentGatewayFK"] )
     };
                    // The object is added only after its whole initializer has run, so a row that
                    // throws partway through never reaches the list.
                    s.Add(ba);


                }
                // Returning from inside the using block still runs Dispose on the reader before
                // the caller receives the list.
                return s;
            }
        }
        #endregion "new WsTsaRcRequest"

        //------------------------------------------

        #region "new WsTsaRcAPI"
        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(string sql)
        {
            // This follows the same pattern as the request mapper. The awaited Utils.V result
            // feeds the reader overload, and a null there becomes a null list.
            return WsTsaRcAPI(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous form for API rows, needed because the async version already uses
        /// the plain name with the same string parameter.
        /// </summary>
        public static List<WsTsaRcAPI> WsTsaRcAPI_X(string sql)
        {
            // Utils.W's result is mapped on the calling thread with no await.
            return WsTsaRcAPI(Utils.W(sql));
        }

        //PROCESS
        public static List<WsTsaRcAPI> WsTsaRcAPI(SqlDataReader rdr)
        {
            // The caller's reader is disposed here whether mapping finishes or an exception
            // escapes.
            using (rdr)
            {
                // A null reader gives null back, so callers see null and an empty table
                // differently.
                if (rdr == null)
                    return null;
                // This list stays empty when the query returns no rows.
                List<WsTsaRcAPI> s = new List<WsTsaRcAPI>();
                // Rows are read forward only, one pass, in the order the query returns them.
                while (rdr.Read())
                {
     // Fifteen columns are required by name. Unlike the request mapper there is no SysRef column,
     // so a query written for one of these two tables cannot be reused for the other unchanged.
     WsTsaRcAPI ba = new WsTsaRcAPI
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , FunctionName = Utils.GetDBString(rdr["FunctionName"] , "")
        , HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"] , "")
        , HttpMethod = Utils.GetDBString(rdr["HttpMethod"] , "")
        , XmlRoot = Utils.GetDBString(rdr["XmlRoot"] , "")
        , XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"] , "")
        , XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"] , "")
        , Notes = Utils.GetDBString(rdr["Notes"] , "")
        , HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"] , "")
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
     };
                    // Each row object is fully built before it is appended.
                    s.Add(ba);


                }
                // Dispose runs as control leaves the using block, after the list is complete.
                return s;
            }
        }
        #endregion "new WsTsaRcAPI"

        //------------------------------------------

        #region "new ExpectedDeposit"
        public static async Task<List<ExpectedDeposit>> ExpectedDeposit(string sql)
        {
            // The awaited Utils.V result is mapped by the reader overload below, and a null there
            // yields a null list.
            return ExpectedDeposit(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous variant for deposit rows, with the same result shape as the
        /// async one.
        /// </summary>
        public static List<ExpectedDeposit> ExpectedDeposit_X(string sql)
        {
            // Utils.W's result passes straight to the mapper, with no await.
            return ExpectedDeposit(Utils.W(sql));
        }

        //PROCESS
        public static List<ExpectedDeposit> ExpectedDeposit(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends, whether normally or by exception.
            using (rdr)
            {
                // A null reader gives null, not an empty list.
                if (rdr == null)
                    return null;
                // A query with no matching rows returns this list empty.
                List<ExpectedDeposit> s = new List<ExpectedDeposit>();
                // Each call to Read moves to the next row; after the last row it returns false and
                // the loop ends.
                while (rdr.Read())
                {
     // This is the widest mapping, with thirty-one columns required by name. ExpectedDate and
     // ValueDate go through GetDBDateTime with no default argument, while ActualDate uses the
     // nullable helper. ActualAmount is the only ...Null helper here passed a default (0).
     ExpectedDeposit ba = new ExpectedDeposit
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , DebitBankAccountFK = Utils.GetDBInt32(rdr["DebitBankAccountFK"] , 0)
        , CreditBankAccountFK = Utils.GetDBInt32(rdr["CreditBankAccountFK"] , 0)
        , ExpectedAmount = Utils.GetDBDecimal(rdr["ExpectedAmount"] , 0)
        , ExpectedDate = Utils.GetDBDateTime(rdr["ExpectedDate"] )
        , UniqueDepositReference = Utils.GetDBString(rdr["UniqueDepositReference"] , "")
        , ActualAmount = Utils.GetDBDecimalNull(rdr["ActualAmount"] , 0)
        , ActualDate = Utils.GetDBDateTimeNull(rdr["ActualDate"] )
        , CustomerNarration = Utils.GetDBString(rdr["CustomerNarration"] , "")
        , BankUniqueReference = Utils.GetDBString(rdr["BankUniqueReference"] , "")
        , BankNarration = Utils.GetDBString(rdr["BankNarration"] , "")
        , Notes = Utils.GetDBString(rdr["Notes"] , "")
        , IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"] )
        , BillRef = Utils.GetDBString(rdr["BillRef"] , "")
        , ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"] )
        , Eid = Utils.GetDBInt32Null(rdr["Eid"] )
        , ValueDate = Utils.GetDBDateTime(rdr["ValueDate"] )
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , BillItemFK = Utils.GetDBInt32Null(rdr["BillItemFK"] )
        , CustomerData = Utils.GetDBString(rdr["CustomerData"] , "")
        , BillingServiceFK = Utils.GetDBInt32Null(rdr["BillingServiceFK"] )
        , ipAddress = Utils.GetDBString(rdr["ipAddress"] , "")
        , InvoiceFK = Utils.GetDBInt32Null(rdr["InvoiceFK"] )
        , ClientName = Utils.GetDBString(rdr["ClientName"] , "")
        , WsNqrRequestFK = Utils.GetDBInt32Null(rdr["WsNqrRequestFK"] )
     };
                    // The object is appended only after every field has been set.
                    s.Add(ba);


                }
                // The finished list is returned, and the using block then disposes the reader.
                return s;
            }
        }
        #endregion "new ExpectedDeposit"

        //------------------------------------------

        #region "new ProcessingFeeBill"
        public static async Task<List<ProcessingFeeBill>> ProcessingFeeBill(string sql)
        {
            // The awaited Utils.V result goes to the bill processing-fee mapper, and a null
            // becomes a null list.
            return ProcessingFeeBill(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous form, kept under a separate name because the plain name with a
        /// string parameter is already taken.
        /// </summary>
        public static List<ProcessingFeeBill> ProcessingFeeBill_X(string sql)
        {
            // There is no await; mapping runs on the caller's thread.
            return ProcessingFeeBill(Utils.W(sql));
        }

        //PROCESS
        public static List<ProcessingFeeBill> ProcessingFeeBill(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path, including the null return just below.
            using (rdr)
            {
                // Null in gives null out, which callers must tell apart from zero rows.
                if (rdr == null)
                    return null;
                // This list is empty when the query returns no rows.
                List<ProcessingFeeBill> s = new List<ProcessingFeeBill>();
                // Rows are read one at a time in query order.
                while (rdr.Read())
                {
     // Seventeen columns are required by name. MinTransAmount is the only amount read with the
     // non-null decimal helper. The other five amounts use GetDBDecimalNull with a 0 argument.
     ProcessingFeeBill ba = new ProcessingFeeBill
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , BillPaymentInstructionFK = Utils.GetDBInt32Null(rdr["BillPaymentInstructionFK"] )
        , ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"] , 0)
        , ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"] , 0)
        , ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"] , 0)
        , ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"] , 0)
        , MinTransAmount = Utils.GetDBDecimal(rdr["MinTransAmount"] , 0)
        , MaxTransAmount = Utils.GetDBDecimalNull(rdr["MaxTransAmount"] , 0)
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"] )
        , IsAggregatorCharge = Utils.GetDBBool(rdr["IsAggregatorCharge"] , false)
     };
                    // A row appears in the list only once all seventeen fields have been read.
                    s.Add(ba);


                }
                // The list is returned and the reader is then disposed.
                return s;
            }
        }
        #endregion "new ProcessingFeeBill"

        //------------------------------------------

        #region "new ProcessingFeeBillingService"
        public static async Task<List<ProcessingFeeBillingService>> ProcessingFeeBillingService(string sql)
        {
            // The awaited Utils.V result is mapped by the billing-service overload below.
            return ProcessingFeeBillingService(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous counterpart of the billing-service async call.
        /// </summary>
        public static List<ProcessingFeeBillingService> ProcessingFeeBillingService_X(string sql)
        {
            // Utils.W's result goes straight to the mapper.
            return ProcessingFeeBillingService(Utils.W(sql));
        }

        //PROCESS
        public static List<ProcessingFeeBillingService> ProcessingFeeBillingService(SqlDataReader rdr)
        {
            // The using block disposes the reader, and a null reader is allowed.
            using (rdr)
            {
                // A null reader produces a null list.
                if (rdr == null)
                    return null;
                // Zero rows leave this list empty, and the empty list is returned.
                List<ProcessingFeeBillingService> s = new List<ProcessingFeeBillingService>();
                // The loop runs once per row until Read returns false.
                while (rdr.Read())
                {
     // The column list matches the bill fee mapper except for the second column, which here is
     // BillingServicePaymentInstructionFK. A query shaped for one of these fee tables therefore
     // needs only that column changed.
     ProcessingFeeBillingService ba = new ProcessingFeeBillingService
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , BillingServicePaymentInstructionFK = Utils.GetDBInt32Null(rdr["BillingServicePaymentInstructionFK"] )
        , ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"] , 0)
        , ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"] , 0)
        , ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"] , 0)
        , ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"] , 0)
        , MinTransAmount = Utils.GetDBDecimal(rdr["MinTransAmount"] , 0)
        , MaxTransAmount = Utils.GetDBDecimalNull(rdr["MaxTransAmount"] , 0)
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"] )
        , IsAggregatorCharge = Utils.GetDBBool(rdr["IsAggregatorCharge"] , false)
     };
                    // Appended after the initializer completes.
                    s.Add(ba);


                }
                // Dispose runs when this return leaves the using block.
                return s;
            }
        }
        #endregion "new ProcessingFeeBillingService"

        //------------------------------------------

        #region "new ProcessingFeeInvoice"
        public static async Task<List<ProcessingFeeInvoice>> ProcessingFeeInvoice(string sql)
        {
            // The awaited Utils.V result feeds the invoice fee mapper, and a null there becomes a
            // null list.
            return ProcessingFeeInvoice(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous invoice fee variant.
        /// </summary>
        public static List<ProcessingFeeInvoice> ProcessingFeeInvoice_X(string sql)
        {
            // The call is mapped directly, with no await.
            return ProcessingFeeInvoice(Utils.W(sql));
        }

        //PROCESS
        public static List<ProcessingFeeInvoice> ProcessingFeeInvoice(SqlDataReader rdr)
        {
            // The reader is disposed when mapping finishes or throws.
            using (rdr)
            {
                // Null in gives null out.
                if (rdr == null)
                    return null;
                // This list is empty when no rows match.
                List<ProcessingFeeInvoice> s = new List<ProcessingFeeInvoice>();
                // Rows are consumed once, forward only.
                while (rdr.Read())
                {
     // The layout is identical to the other fee mappers apart from InvoicePaymentInstructionFK. A
     // missing column name throws IndexOutOfRangeException and no list is returned.
     ProcessingFeeInvoice ba = new ProcessingFeeInvoice
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , InvoicePaymentInstructionFK = Utils.GetDBInt32Null(rdr["InvoicePaymentInstructionFK"] )
        , ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"] , 0)
        , ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"] , 0)
        , ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"] , 0)
        , ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"] , 0)
        , MinTransAmount = Utils.GetDBDecimal(rdr["MinTransAmount"] , 0)
        , MaxTransAmount = Utils.GetDBDecimalNull(rdr["MaxTransAmount"] , 0)
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"] )
        , IsAggregatorCharge = Utils.GetDBBool(rdr["IsAggregatorCharge"] , false)
     };
                    // A row joins the list only after every column lookup has succeeded.
                    s.Add(ba);


                }
                // The completed list is returned before the reader is disposed.
                return s;
            }
        }
        #endregion "new ProcessingFeeInvoice"

        //------------------------------------------

        #region "new ProcessingFeePayroll"
        public static async Task<List<ProcessingFeePayroll>> ProcessingFeePayroll(string sql)
        {
            // The awaited Utils.V result is mapped by the payroll fee overload below.
            return ProcessingFeePayroll(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous payroll fee variant.
        /// </summary>
        public static List<ProcessingFeePayroll> ProcessingFeePayroll_X(string sql)
        {
            // Utils.W's result goes straight to the mapper on the calling thread.
            return ProcessingFeePayroll(Utils.W(sql));
        }

        //PROCESS
        public static List<ProcessingFeePayroll> ProcessingFeePayroll(SqlDataReader rdr)
        {
            // The reader is disposed on every path out of this method.
            using (rdr)
            {
                // A null reader returns null, not an empty list.
                if (rdr == null)
                    return null;
                // Zero rows yield this empty list.
                List<ProcessingFeePayroll> s = new List<ProcessingFeePayroll>();
                // Each Read call moves one row forward.
                while (rdr.Read())
                {
     // The second column here is PayrollPaymentInstructionFK, and the other sixteen match the
     // other fee mappers. IsAggregatorCharge and IsDeleted are read with a false default argument.
     ProcessingFeePayroll ba = new ProcessingFeePayroll
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , PayrollPaymentInstructionFK = Utils.GetDBInt32Null(rdr["PayrollPaymentInstructionFK"] )
        , ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"] , 0)
        , ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"] , 0)
        , ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"] , 0)
        , ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"] , 0)
        , MinTransAmount = Utils.GetDBDecimal(rdr["MinTransAmount"] , 0)
        , MaxTransAmount = Utils.GetDBDecimalNull(rdr["MaxTransAmount"] , 0)
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"] )
        , IsAggregatorCharge = Utils.GetDBBool(rdr["IsAggregatorCharge"] , false)
     };
                    // The object is added after all its fields are set.
                    s.Add(ba);


                }
                // The list is returned and the reader is disposed afterwards.
                return s;
            }
        }
        #endregion "new ProcessingFeePayroll"

        //------------------------------------------

        #region "new ProcessingFeePayrollService"
        public static async Task<List<ProcessingFeePayrollService>> ProcessingFeePayrollService(string sql)
        {
            // The awaited Utils.V result goes to the payroll-service fee mapper, and a null
            // becomes a null list.
            return ProcessingFeePayrollService(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous payroll-service variant.
        /// </summary>
        public static List<ProcessingFeePayrollService> ProcessingFeePayrollService_X(string sql)
        {
            // No await; mapping runs on the caller's thread.
            return ProcessingFeePayrollService(Utils.W(sql));
        }

        //PROCESS
        public static List<ProcessingFeePayrollService> ProcessingFeePayrollService(SqlDataReader rdr)
        {
            // Using disposes the reader when mapping ends, including when it ends by exception.
            using (rdr)
            {
                // Null in gives null out.
                if (rdr == null)
                    return null;
                // This list is empty when the query returns nothing.
                List<ProcessingFeePayrollService> s = new List<ProcessingFeePayrollService>();
                // The loop visits each row once, in query order.
                while (rdr.Read())
                {
     // The second column is PayrollServicePaymentInstructionFK, and the other sixteen columns
     // match the other four fee mappers.
     ProcessingFeePayrollService ba = new ProcessingFeePayrollService
     {
        EntryID = Utils.GetDBInt32(rdr["EntryID"] , 0)
        , PayrollServicePaymentInstructionFK = Utils.GetDBInt32Null(rdr["PayrollServicePaymentInstructionFK"] )
        , ProcessingFeePercent = Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"] , 0)
        , ProcessingFeeMinAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"] , 0)
        , ProcessingFeeFixedAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"] , 0)
        , ProcessingFeeMaxAmount = Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"] , 0)
        , MinTransAmount = Utils.GetDBDecimal(rdr["MinTransAmount"] , 0)
        , MaxTransAmount = Utils.GetDBDecimalNull(rdr["MaxTransAmount"] , 0)
        , CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"] )
        , CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"] )
        , UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"] )
        , UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"] )
        , IsDeleted = Utils.GetDBBool(rdr["IsDeleted"] , false)
        , SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"] , 0)
        , SysRef = Utils.GetDBString(rdr["SysRef"] , "")
        , CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"] )
        , IsAggregatorCharge = Utils.GetDBBool(rdr["IsAggregatorCharge"] , false)
     };
                    // A row is appended only after a full, successful read.
                    s.Add(ba);


                }
                // Returning exits the using block, which disposes the reader.
                return s;
            }
        }
        #endregion "new ProcessingFeePayrollService"

        //------------------------------------------
    }

    // End DTO


}
