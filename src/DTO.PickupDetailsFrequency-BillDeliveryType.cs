/*
 * Turns SQL result sets into typed lists of ERP records, with one mapping group per record type
 * inside the shared partial DTO class. Most types have three entry points: an async method that
 * awaits Utils.V on the query text, an _X method that calls Utils.W without awaiting, and a reader
 * overload that both feed into. The reader overload walks the rows and copies each named column
 * into a new object. That overload owns the reader it is given and disposes it when mapping ends,
 * so a reader can be mapped only once. A null reader yields null rather than an empty list, so
 * callers must tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of an already open reader to a PickupDetailsFrequency, keeping the order
        /// in which the query returned the rows.
        /// </summary>
        public static List<PickupDetailsFrequency> PickupDetailsFrequency(SqlDataReader rdr)
        {
             // The using block disposes the reader on every exit path, including the null return
             // and any exception from a column lookup. C# skips Dispose for a null reference, so
             // the null check can sit inside the block. Returning null here, not an empty list,
             // separates "no reader" from "no rows".
             using (rdr) { if (rdr == null) return null;
                // A result set with zero rows leaves this list empty, and the empty list is still
                // returned.
                var lst = new List<PickupDetailsFrequency>();
                // Read moves forward one row at a time and returns false after the last row, so
                // each row is visited exactly once. The reader cannot be rewound afterwards.
                while (rdr.Read())
                {
                    // Each row gets a fresh object, so entries in the list never share state.
                    var o = new PickupDetailsFrequency();
                    // Columns are looked up by name, so the query must select every column read
                    // below. A missing name makes the SqlDataReader indexer throw
                    // IndexOutOfRangeException, while extra columns and column order make no
                    // difference. Non-nullable fields go through helpers given an explicit default
                    // argument; nullable ones use the ...Null helpers.
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.PickupDetailsFK = Utils.GetDBInt32(rdr["PickupDetailsFK"], 0);
                    o.FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0);
                    o.PickupScheduleFK = Utils.GetDBInt32(rdr["PickupScheduleFK"], 0);
                    o.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    // DateStopped goes through the nullable helper while DateStarted does not, so
                    // a record without a stop date can carry null here.
                    o.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    // IsDeleted is read like any other column and rows are not filtered on it.
                    // Rows flagged as deleted come back unless the query itself excludes them.
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit integer.
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                // The object is added only after every field is set. If a lookup fails midway, the
                // exception propagates out of the method, so no half-filled object reaches a
                // caller.
                lst.Add(o);
                }
                // The list is returned inside the using block, and the reader is disposed as
                // control leaves it.
                return lst; } 
        }
        /// <summary>
        /// Async entry point: awaits Utils.V on the sql text and hands the result to the reader
        /// overload of the same name, which maps and disposes it. The sql string is passed on
        /// exactly as given.
        /// </summary>
        public static async Task<List<BillItemDiscount>> BillItemDiscount(String sql)
        {
            return BillItemDiscount(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous counterpart: the same mapping, but Utils.W is called directly with no await,
        /// on the caller's thread.
        /// </summary>
        public static List<BillItemDiscount> BillItemDiscount_X(String sql)
        {
            return BillItemDiscount(Utils.W(sql));
        }

        /// <summary>
        /// Follows the same pattern as PickupDetailsFrequency: a null reader gives null, zero rows
        /// give an empty list, and the reader is disposed afterwards.
        /// </summary>
        public static List<BillItemDiscount> BillItemDiscount(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<BillItemDiscount>();
                while (rdr.Read())
                {
                    var o = new BillItemDiscount();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0);
                    // Days and months before the due date are separate nullable columns. Both are
                    // copied as they are and nothing here combines them into one offset.
                    o.DaysBeforeDue = Utils.GetDBInt32Null(rdr["DaysBeforeDue"]);
                    o.MonthsBeforeDue = Utils.GetDBInt32Null(rdr["MonthsBeforeDue"]);
                    // Unlike the nullable integer and date helpers, the nullable decimal helper is
                    // also passed new decimal(0) as a second argument. The same call shape is used
                    // for LatePaymentInterestRate.
                    o.EarlyPaymentDiscountRate = Utils.GetDBDecimalNull(rdr["EarlyPaymentDiscountRate"], new decimal(0));
                    // The after-due pair mirrors the before-due pair: two independent nullable
                    // integers.
                    o.DaysAfterDue = Utils.GetDBInt32Null(rdr["DaysAfterDue"]);
                    o.MonthsAfterDue = Utils.GetDBInt32Null(rdr["MonthsAfterDue"]);
                    o.LatePaymentInterestRate = Utils.GetDBDecimalNull(rdr["LatePaymentInterestRate"], new decimal(0));
                    o.PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]);
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for InvoiceRequestLpo rows; the awaited Utils.V result goes to the
        /// reader overload below.
        /// </summary>
        public static async Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(String sql)
        {
            return InvoiceRequestLpo(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous form of the same lookup, built on Utils.W.
        /// </summary>
        public static List<InvoiceRequestLpo> InvoiceRequestLpo_X(String sql)
        {
            return InvoiceRequestLpo(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to an InvoiceRequestLpo, with the same null and empty handling and the
        /// same disposal of the reader.
        /// </summary>
        public static List<InvoiceRequestLpo> InvoiceRequestLpo(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<InvoiceRequestLpo>();
                while (rdr.Read())
                {
                    var o = new InvoiceRequestLpo();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceRequestFK = Utils.GetDBInt32(rdr["InvoiceRequestFK"], 0);
                    o.InvoiceRequestQuotesFK = Utils.GetDBInt32(rdr["InvoiceRequestQuotesFK"], 0);
                    // ApprovedAmount uses the non-nullable decimal helper with a 0 default
                    // argument, unlike the nullable rate helpers in BillItemDiscount.
                    o.ApprovedAmount = Utils.GetDBDecimal(rdr["ApprovedAmount"], new decimal(0));
                    // ExpectedDeliveryDate uses the non-nullable date helper, which, unlike the
                    // integer and decimal helpers, takes no default argument.
                    o.ExpectedDeliveryDate = Utils.GetDBDateTime(rdr["ExpectedDeliveryDate"]);
                    o.CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]);
                    // Authorisation and approval are two independent sets of who, when and code
                    // columns. Each is read on its own, and nothing here checks that they agree or
                    // come in a particular order.
                    o.AuthorisedBy = Utils.GetDBInt32Null(rdr["AuthorisedBy"]);
                    o.AuthorisedDate = Utils.GetDBDateTimeNull(rdr["AuthorisedDate"]);
                    o.AuthorisedCode = Utils.GetDBString(rdr["AuthorisedCode"], "");
                    o.ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]);
                    o.ApprovalDate = Utils.GetDBDateTimeNull(rdr["ApprovalDate"]);
                    o.ApprovalCode = Utils.GetDBString(rdr["ApprovalCode"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for attachment rows linked through InvoiceRequestLpoFK.
        /// </summary>
        public static async Task<List<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachment(String sql)
        {
            return InvoiceRequestLpoAttachment(await Utils.V(sql));
        }

        public static List<InvoiceRequestLpoAttachment> InvoiceRequestLpoAttachment_X(String sql)
        {
            return InvoiceRequestLpoAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to an InvoiceRequestLpoAttachment using the same reader rules as the other
        /// mappers.
        /// </summary>
        public static List<InvoiceRequestLpoAttachment> InvoiceRequestLpoAttachment(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<InvoiceRequestLpoAttachment>();
                while (rdr.Read())
                {
                    var o = new InvoiceRequestLpoAttachment();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceRequestLpoFK = Utils.GetDBInt32(rdr["InvoiceRequestLpoFK"], 0);
                    o.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize goes through the nullable Int32 helper, so a row may carry no size.
                    o.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    o.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    // AttachmentType is a nullable integer copied as it is. No lookup against
                    // another table happens during mapping.
                    o.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        public static async Task<List<InvoiceRequestLpoAttachmentType>> InvoiceRequestLpoAttachmentType(String sql)
        {
            return InvoiceRequestLpoAttachmentType(await Utils.V(sql));
        }

        public static List<InvoiceRequestLpoAttachmentType> InvoiceRequestLpoAttachmentType_X(String sql)
        {
            return InvoiceRequestLpoAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// This type reads no SysRef column, so its query does not need to select one.
        /// </summary>
        public static List<InvoiceRequestLpoAttachmentType> InvoiceRequestLpoAttachmentType(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<InvoiceRequestLpoAttachmentType>();
                while (rdr.Read())
                {
                    var o = new InvoiceRequestLpoAttachmentType();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceRequestLpoAttachmentTypeName = Utils.GetDBString(rdr["InvoiceRequestLpoAttachmentTypeName"], "");
                    // IsRequired is passed false as its default, the same way IsDeleted is.
                    o.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for quote rankings.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking(String sql)
        {
            return InvoiceRequestQuotesRanking(await Utils.V(sql));
        }

        public static List<InvoiceRequestQuotesRanking> InvoiceRequestQuotesRanking_X(String sql)
        {
            return InvoiceRequestQuotesRanking(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to an InvoiceRequestQuotesRanking.
        /// </summary>
        public static List<InvoiceRequestQuotesRanking> InvoiceRequestQuotesRanking(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<InvoiceRequestQuotesRanking>();
                while (rdr.Read())
                {
                    var o = new InvoiceRequestQuotesRanking();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.InvoiceRequestQuotesFK = Utils.GetDBInt32(rdr["InvoiceRequestQuotesFK"], 0);
                    // PriceRank is read as a decimal while the other ranks are integers. OtherRank
                    // is the only rank that goes through a nullable helper.
                    o.PriceRank = Utils.GetDBDecimal(rdr["PriceRank"], new decimal(0));
                    o.QualityRank = Utils.GetDBInt32(rdr["QualityRank"], 0);
                    o.RelationshipRank = Utils.GetDBInt32(rdr["RelationshipRank"], 0);
                    o.OtherRank = Utils.GetDBInt32Null(rdr["OtherRank"]);
                    // RankedBy and DateRanked use non-nullable helpers, unlike the nullable
                    // CreatedBy and CreatedOn audit columns below.
                    o.RankedBy = Utils.GetDBInt32(rdr["RankedBy"], 0);
                    o.DateRanked = Utils.GetDBDateTime(rdr["DateRanked"]);
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for payment checkout records.
        /// </summary>
        public static async Task<List<PaymentCheckout>> PaymentCheckout(String sql)
        {
            return PaymentCheckout(await Utils.V(sql));
        }

        public static List<PaymentCheckout> PaymentCheckout_X(String sql)
        {
            return PaymentCheckout(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a PaymentCheckout.
        /// </summary>
        public static List<PaymentCheckout> PaymentCheckout(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<PaymentCheckout>();
                while (rdr.Read())
                {
                    var o = new PaymentCheckout();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0);
                    // OrderId, PaymentType and PaymentRef are copied as strings with an
                    // empty-string default argument. None of them is parsed or checked here.
                    o.OrderId = Utils.GetDBString(rdr["OrderId"], "");
                    o.PaymentType = Utils.GetDBString(rdr["PaymentType"], "");
                    o.PaymentRef = Utils.GetDBString(rdr["PaymentRef"], "");
                    // Amount uses the non-nullable decimal helper with a 0 default argument.
                    o.Amount = Utils.GetDBDecimal(rdr["Amount"], new decimal(0));
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for taxable transaction names.
        /// </summary>
        public static async Task<List<TaxableTransaction>> TaxableTransaction(String sql)
        {
            return TaxableTransaction(await Utils.V(sql));
        }

        public static List<TaxableTransaction> TaxableTransaction_X(String sql)
        {
            return TaxableTransaction(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a TaxableTransaction. Like InvoiceRequestLpoAttachmentType, it reads no
        /// SysRef column.
        /// </summary>
        public static List<TaxableTransaction> TaxableTransaction(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<TaxableTransaction>();
                while (rdr.Read())
                {
                    var o = new TaxableTransaction();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.TaxableTransactionName = Utils.GetDBString(rdr["TaxableTransactionName"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for the rows linking a taxable transaction to a tax authority.
        /// </summary>
        public static async Task<List<TaxableTransactionAuthority>> TaxableTransactionAuthority(String sql)
        {
            return TaxableTransactionAuthority(await Utils.V(sql));
        }

        public static List<TaxableTransactionAuthority> TaxableTransactionAuthority_X(String sql)
        {
            return TaxableTransactionAuthority(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a TaxableTransactionAuthority, carrying both foreign keys.
        /// </summary>
        public static List<TaxableTransactionAuthority> TaxableTransactionAuthority(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<TaxableTransactionAuthority>();
                while (rdr.Read())
                {
                    var o = new TaxableTransactionAuthority();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.TaxableTransactionFK = Utils.GetDBInt32(rdr["TaxableTransactionFK"], 0);
                    o.TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0);
                    // ReportingFormUrl is kept as a plain string with an empty-string default
                    // argument; it is not parsed into a URI here.
                    o.ReportingFormUrl = Utils.GetDBString(rdr["ReportingFormUrl"], "");
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for tax residency periods.
        /// </summary>
        public static async Task<List<TaxResidency>> TaxResidency(String sql)
        {
            return TaxResidency(await Utils.V(sql));
        }

        public static List<TaxResidency> TaxResidency_X(String sql)
        {
            return TaxResidency(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a TaxResidency.
        /// </summary>
        public static List<TaxResidency> TaxResidency(SqlDataReader rdr)
        {
             using (rdr) { if (rdr == null) return null;
                var lst = new List<TaxResidency>();
                while (rdr.Read())
                {
                    var o = new TaxResidency();
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    o.CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0);
                    o.AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0);
                    // Like PickupDetailsFrequency, a residency period has a non-nullable start
                    // date and a nullable stop date. Whether periods overlap is not checked here.
                    o.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
                    o.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                    // ResidencyID is a string column, separate from the integer EntryID key.
                    o.ResidencyID = Utils.GetDBString(rdr["ResidencyID"], "");
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");

                lst.Add(o);
                }
                return lst; } 
        }
        /// <summary>
        /// Async entry point for BillDeliveryType. Like the others, it passes the awaited Utils.V
        /// result to a reader overload of the same name.
        /// </summary>
        public static async Task<List<BillDeliveryType>> BillDeliveryType(String sql)
        {
            return BillDeliveryType(await Utils.V(sql));
        }
    }
}
