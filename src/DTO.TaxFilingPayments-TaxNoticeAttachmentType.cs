using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds TaxFilingPayments records from an open reader. Rows keep the order the query
        /// returns them in. This type is read only through a reader, not through the sql-string
        /// overloads the other types have.
        /// </summary>
        public static List<TaxFilingPayments> TaxFilingPayments(SqlDataReader rdr)
        {
            // The reader is disposed when this method returns, whether or not an exception is
            // thrown. Callers must not use the reader after passing it in. A null reader is
            // allowed here, because C# skips disposal for a null resource.
            using (rdr)
            {
                // A null reader gives a null list, but a reader with no rows gives an empty list.
                // Callers need to handle both results.
                if (rdr == null) return null;
                var list = new List<TaxFilingPayments>();
                // Each column is looked up by name, so the query must return every column read
                // below. SqlDataReader throws IndexOutOfRangeException if a named column is
                // missing, and the whole list is then lost.
                while (rdr.Read())
                {
                    var obj = new TaxFilingPayments()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        ExpectedAmount = Utils.GetDBDecimal(rdr["ExpectedAmount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        ExpectedDate = Utils.GetDBDateTime(rdr["ExpectedDate"]),
                        RemittingBankFK = Utils.GetDBInt32Null(rdr["RemittingBankFK"]),
                        ReceivingBankFK = Utils.GetDBInt32Null(rdr["ReceivingBankFK"]),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AmountReceived = Utils.GetDBDecimalNull(rdr["AmountReceived"], 0),
                        DateReceived = Utils.GetDBDateTimeNull(rdr["DateReceived"]),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Every row becomes one object, with no de-duplication or IsDeleted filtering.
                    // Rows with IsDeleted set are still included, so any filtering has to happen
                    // in the query.
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Runs the query and reads the rows asynchronously. The reader comes from Utils.ReaderX
        /// and is disposed here, even if reading fails part way through.
        /// </summary>
        #if REPEAT // built in DTO.TaxAuditProcessingAssessment-TaxFilingProcessingAction.cs
        public static async Task<List<TaxFilingProcessing>> TaxFilingProcessing(string sql)
        {
            var rdr = await Utils.V(sql);
            // The reader is awaited before this block starts, so a failure inside ReaderX happens
            // before any disposal. Only a reader that was actually returned gets disposed.
            using (rdr)
            {
                // A null reader from ReaderX gives a null list rather than an empty one, so
                // callers must tell "no reader" apart from "no rows".
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessing>();
                // Rows are read one at a time and in order, so the list order matches the query's
                // ORDER BY clause, if the query has one.
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        TaxFilingProcessingActionFK = Utils.GetDBInt32(rdr["TaxFilingProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endif
        /// <summary>
        /// This is the synchronous form of the async loader above. It passes the result of Utils.W
        /// to the reader overload, which then owns and disposes that reader.
        /// </summary>
        public static List<TaxFilingProcessing> TaxFilingProcessing_X(string sql)
        {
            return TaxFilingProcessing(Utils.W(sql));
        }
        /// <summary>
        /// This has the same column mapping as the async TaxFilingProcessing overload. A change to
        /// either mapping must also be made in the other, or the two will return different objects
        /// for the same row.
        /// </summary>
        public static List<TaxFilingProcessing> TaxFilingProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessing>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        TaxFilingProcessingActionFK = Utils.GetDBInt32(rdr["TaxFilingProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = (int)Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads TaxFilingProcessingAction rows asynchronously and disposes the reader when done.
        /// The query must also select ParentFK, SortOrder and IsRequired.
        /// </summary>
        public static async Task<List<TaxFilingProcessingAction>> TaxFilingProcessingAction(string sql)
        {
            // ReaderX is awaited first. The using block below covers only a reader it actually
            // returned.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives a null list, so callers must check for null before counting
                // items.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingAction>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingProcessingAction()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload disposes whatever Utils.W returns.
        /// </summary>
        public static List<TaxFilingProcessingAction> TaxFilingProcessingAction_X(string sql)
        {
            return TaxFilingProcessingAction(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must match the async TaxFilingProcessingAction overload field for
        /// field.
        /// </summary>
        public static List<TaxFilingProcessingAction> TaxFilingProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null; a reader with no rows gives an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingAction>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingProcessingAction()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads TaxFilingProcessingAssessment rows asynchronously. Unlike
        /// TaxFilingProcessingPayments, this type reads no Notes column.
        /// </summary>
        public static async Task<List<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessment(string sql)
        {
            // The reader is disposed by the using block below once it has been returned.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingAssessment>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingProcessingAssessment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingFK = Utils.GetDBInt32(rdr["TaxFilingProcessingFK"], 0),
                        IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
                        TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TaxableAmount = Utils.GetDBDecimal(rdr["TaxableAmount"], 0),
                        TaxPayableAmount = Utils.GetDBDecimal(rdr["TaxPayableAmount"], 0),
                        PayableDueDate = Utils.GetDBDateTime(rdr["PayableDueDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload owns and disposes what Utils.W
        /// returns.
        /// </summary>
        public static List<TaxFilingProcessingAssessment> TaxFilingProcessingAssessment_X(string sql)
        {
            return TaxFilingProcessingAssessment(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must stay in step with the async TaxFilingProcessingAssessment
        /// overload.
        /// </summary>
        public static List<TaxFilingProcessingAssessment> TaxFilingProcessingAssessment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingAssessment>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingProcessingAssessment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingFK = Utils.GetDBInt32(rdr["TaxFilingProcessingFK"], 0),
                        IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
                        TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TaxableAmount = Utils.GetDBDecimal(rdr["TaxableAmount"], 0),
                        TaxPayableAmount = Utils.GetDBDecimal(rdr["TaxPayableAmount"], 0),
                        PayableDueDate = Utils.GetDBDateTime(rdr["PayableDueDate"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads TaxFilingProcessingPayments rows asynchronously. It reads the same columns as the
        /// assessment loader, plus Notes, so the query must select Notes as well.
        /// </summary>
        public static async Task<List<TaxFilingProcessingPayments>> TaxFilingProcessingPayments(string sql)
        {
            // The reader is awaited here, then disposed by the using block below.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingPayments>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingProcessingPayments()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingFK = Utils.GetDBInt32(rdr["TaxFilingProcessingFK"], 0),
                        IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
                        TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TaxableAmount = Utils.GetDBDecimal(rdr["TaxableAmount"], 0),
                        TaxPayableAmount = Utils.GetDBDecimal(rdr["TaxPayableAmount"], 0),
                        PayableDueDate = Utils.GetDBDateTime(rdr["PayableDueDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload disposes the reader it is given.
        /// </summary>
        public static List<TaxFilingProcessingPayments> TaxFilingProcessingPayments_X(string sql)
        {
            return TaxFilingProcessingPayments(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must stay in step with the async TaxFilingProcessingPayments
        /// overload, including Notes.
        /// </summary>
        public static List<TaxFilingProcessingPayments> TaxFilingProcessingPayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingProcessingPayments>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingProcessingPayments()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingFK = Utils.GetDBInt32(rdr["TaxFilingProcessingFK"], 0),
                        IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
                        TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TaxableAmount = Utils.GetDBDecimal(rdr["TaxableAmount"], 0),
                        TaxPayableAmount = Utils.GetDBDecimal(rdr["TaxPayableAmount"], 0),
                        PayableDueDate = Utils.GetDBDateTime(rdr["PayableDueDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads beneficiary rows for filing payments. The parent link is read from
        /// TaxFilingPaymentsFK, which is a different column from the one used by the
        /// processing-payments beneficiaries.
        /// </summary>
        public static async Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiaries(string sql)
        {
            // The reader is disposed when this method returns, including when a row fails to map.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingsPaymentsBeneficiaries>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingsPaymentsBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingPaymentsFK = Utils.GetDBInt32(rdr["TaxFilingPaymentsFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload owns the reader from Utils.W.
        /// </summary>
        public static List<TaxFilingsPaymentsBeneficiaries> TaxFilingsPaymentsBeneficiaries_X(string sql)
        {
            return TaxFilingsPaymentsBeneficiaries(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must match the async TaxFilingsPaymentsBeneficiaries overload.
        /// </summary>
        public static List<TaxFilingsPaymentsBeneficiaries> TaxFilingsPaymentsBeneficiaries(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingsPaymentsBeneficiaries>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingsPaymentsBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingPaymentsFK = Utils.GetDBInt32(rdr["TaxFilingPaymentsFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads beneficiary rows for processing payments. The parent link is read from
        /// TaxFilingProcessingPaymentsFK, not TaxFilingPaymentsFK.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(string sql)
        {
            // The reader is disposed by the using block below once it has been returned.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingsProcessingPaymentsBeneficiaries>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxFilingsProcessingPaymentsBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingPaymentsFK = Utils.GetDBInt32(rdr["TaxFilingProcessingPaymentsFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload disposes the reader from Utils.W.
        /// </summary>
        public static List<TaxFilingsProcessingPaymentsBeneficiaries> TaxFilingsProcessingPaymentsBeneficiaries_X(string sql)
        {
            return TaxFilingsProcessingPaymentsBeneficiaries(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must match the async TaxFilingsProcessingPaymentsBeneficiaries
        /// overload.
        /// </summary>
        public static List<TaxFilingsProcessingPaymentsBeneficiaries> TaxFilingsProcessingPaymentsBeneficiaries(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxFilingsProcessingPaymentsBeneficiaries>();
                while (rdr.Read())
                {
                    var obj = new TaxFilingsProcessingPaymentsBeneficiaries()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingProcessingPaymentsFK = Utils.GetDBInt32(rdr["TaxFilingProcessingPaymentsFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads TaxNotice rows asynchronously and disposes the reader afterwards.
        /// </summary>
        public static async Task<List<TaxNotice>> TaxNotice(string sql)
        {
            // ReaderX is awaited before the using block, so only a reader that was returned is
            // disposed.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxNotice>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxNotice()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        NoticeTypeFK = Utils.GetDBInt32(rdr["NoticeTypeFK"], 0),
                        DateIssued = Utils.GetDBDateTime(rdr["DateIssued"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload owns the reader from Utils.W.
        /// </summary>
        public static List<TaxNotice> TaxNotice_X(string sql)
        {
            return TaxNotice(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must match the async TaxNotice overload.
        /// </summary>
        public static List<TaxNotice> TaxNotice(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxNotice>();
                while (rdr.Read())
                {
                    var obj = new TaxNotice()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        NoticeTypeFK = Utils.GetDBInt32(rdr["NoticeTypeFK"], 0),
                        DateIssued = Utils.GetDBDateTime(rdr["DateIssued"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads attachment rows asynchronously. FileSize and AttachmentType are nullable, so
        /// callers must handle missing values.
        /// </summary>
        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment(string sql)
        {
            // The reader is disposed by the using block below once it has been returned.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxNoticeAttachment>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxNoticeAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxNoticeFK = Utils.GetDBInt32(rdr["TaxNoticeFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. The reader overload disposes the reader from Utils.W.
        /// </summary>
        public static List<TaxNoticeAttachment> TaxNoticeAttachment_X(string sql)
        {
            return TaxNoticeAttachment(Utils.W(sql));
        }
        /// <summary>
        /// The column mapping must match the async TaxNoticeAttachment overload.
        /// </summary>
        public static List<TaxNoticeAttachment> TaxNoticeAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null; a reader with no rows returns an empty list.
                if (rdr == null) return null;
                var list = new List<TaxNoticeAttachment>();
                while (rdr.Read())
                {
                    var obj = new TaxNoticeAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxNoticeFK = Utils.GetDBInt32(rdr["TaxNoticeFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// Loads attachment type rows asynchronously. The query must select MinFileSize,
        /// MaxFileSize, MustBeAttached and HasExpiryDate along with the common audit columns.
        /// </summary>
        public static async Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentType(string sql)
        {
            // The reader is disposed by the using block below once it has been returned.
            var rdr = await Utils.V(sql);
            using (rdr)
            {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                var list = new List<TaxNoticeAttachmentType>();
                while (await rdr.ReadAsync())
                {
                    var obj = new TaxNoticeAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Name = Utils.GetDBString(rdr["Name"], ""),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        MinFileSize = Utils.GetDBInt32Null(rdr["MinFileSize"]),
                        MaxFileSize = Utils.GetDBInt32Null(rdr["MaxFileSize"]),
                        FileNotes = Utils.GetDBString(rdr["FileNotes"], ""),
                        MustBeAttached = Utils.GetDBInt32Null(rdr["MustBeAttached"]),
                        HasExpiryDate = Utils.GetDBBool(rdr["HasExpiryDate"], false),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        /// <summary>
        /// This is the synchronous wrapper. It passes the result of Utils.W to the
        /// TaxNoticeAttachmentType overload that takes that result.
        /// </summary>
        public static List<TaxNoticeAttachmentType> TaxNoticeAttachmentType_X(string sql)
        {
            return TaxNoticeAttachmentType(Utils.W(sql));
        }
    }
}
