using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// The _X suffix marks the blocking form. The reader comes from Utils.W and goes straight
        /// to the mapper, which takes ownership and disposes it.
        /// </summary>
        public static List<InvestmentType> InvestmentType_X(string sql) { return InvestmentType(Utils.W(sql)); }
        /// <summary>
        /// Maps every row of the reader into an InvestmentType and disposes the reader on every
        /// exit path, including when a mapping call throws. For this type only the reader form and
        /// the _X form are shown, with no awaitable loader.
        /// </summary>
        public static List<InvestmentType> InvestmentType(SqlDataReader rdr) {
            using (rdr) {
        		// The null check sits inside the using block because a using statement on a null
        		// reference is legal and simply skips Dispose. A null reader yields null, not an
        		// empty list, so callers must tell "no reader" apart from "no rows".
        		if (rdr == null) return null;
        		// Created before the loop, so a reader with no rows gives an empty list rather
        		// than null.
        		var res=new List<InvestmentType>();
                // Read() blocks for each row even when the reader came from the awaitable path, so
                // only opening the reader is asynchronous.
                while (rdr.Read()) {
                    // Columns are looked up by the names held in Sql. If the query does not return
                    // one of these columns, the SqlDataReader indexer throws, and no partial list
                    // comes back.
                    var r=new InvestmentType(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvestmentTypeName = Utils.GetDBString(rdr[Sql.InvestmentTypeNameFn], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                    };
        
        			res.Add(r);
                }
                
                // The list is returned inside the using block, so the reader is already disposed
                // when the caller receives it. Every value has been copied out by then.
                return res;
            }
        }
        
        /// <summary>
        /// The async form owns the plain name, so the blocking form needs the _X suffix. Row
        /// reading after the await is still synchronous.
        /// </summary>
        public static async Task<List<Invoice>> Invoice(String sql) { return Invoice(await Utils.V(sql)); }
        public static List<Invoice> Invoice_X(string sql) { return Invoice(Utils.W(sql)); }
        /// <summary>
        /// Same contract as the other mappers: a null reader gives null, no rows give an empty
        /// list, and the reader is always disposed. The Invoice type keeps JobFK, DueDays and the
        /// recurrence fields nullable, so an unset value stays distinct from zero.
        /// </summary>
        public static List<Invoice> Invoice(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<Invoice>();
                while (rdr.Read()) {
                    // InvoiceDate and DateReceived are read with no fallback argument, unlike the
                    // other non-nullable fields. How a database null is treated there depends on
                    // Utils.GetDBDateTime. TaxIncluded and TaxDeducted use the nullable decimal
                    // reader but still pass 0 as a second argument.
                    var r=new Invoice(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        IsPayable = Utils.GetDBBool(rdr[Sql.IsPayableFn], false),
                        InvoiceRequestFK = Utils.GetDBInt32Null(rdr[Sql.InvoiceRequestFKFn]),
                        ToFromEmployeeFK = Utils.GetDBInt32Null(rdr[Sql.ToFromEmployeeFKFn]),
                        ToFromCustomerFK = Utils.GetDBInt32Null(rdr[Sql.ToFromCustomerFKFn]),
                        InvoiceRef = Utils.GetDBString(rdr[Sql.InvoiceRefFn], ""),
                        InvoiceDate = Utils.GetDBDateTime(rdr[Sql.InvoiceDateFn]),
                        DateReceived = Utils.GetDBDateTime(rdr[Sql.DateReceivedFn]),
                        GrossInvoiceAmount = Utils.GetDBDecimal(rdr[Sql.GrossInvoiceAmountFn], 0),
                        TaxIncluded = Utils.GetDBDecimalNull(rdr[Sql.TaxIncludedFn], 0),
                        TaxDeducted = Utils.GetDBDecimalNull(rdr[Sql.TaxDeductedFn], 0),
                        CustomerRecipientAccountFK = Utils.GetDBInt32Null(rdr[Sql.CustomerRecipientAccountFKFn]),
                        EmployeeRecipientAccountFK = Utils.GetDBInt32Null(rdr[Sql.EmployeeRecipientAccountFKFn]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Sql.CurrencyFKFn]),
                        JobFK = Utils.GetDBInt32Null(rdr[Sql.JobFKFn]),
                        IsCancelled = Utils.GetDBBool(rdr[Sql.IsCancelledFn], false),
                        IsApprovalComplete = Utils.GetDBBool(rdr[Sql.IsApprovalCompleteFn], false),
                        DueDays = Utils.GetDBByteNull(rdr[Sql.DueDaysFn]),
                        DueDate = Utils.GetDBDateTimeNull(rdr[Sql.DueDateFn]),
                        IsRecurring = Utils.GetDBBool(rdr[Sql.IsRecurringFn], false),
                        RecurringFrequencyFK = Utils.GetDBInt32Null(rdr[Sql.RecurringFrequencyFKFn]),
                        RecurringStartMonth = Utils.GetDBByteNull(rdr[Sql.RecurringStartMonthFn]),
                        RecurringStartYear = Utils.GetDBInt16Null(rdr[Sql.RecurringStartYearFn]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[Sql.PostingChartFKFn]),
                        Notes = Utils.GetDBString(rdr[Sql.NotesFn], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                        PaymentRef = Utils.GetDBString(rdr[Sql.PaymentRefFn], ""),
                        IssuedBy = Utils.GetDBInt32Null(rdr[Sql.IssuedByFn]),
                        PayableBy = Utils.GetDBInt32Null(rdr[Sql.PayableByFn]),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        public static async Task<List<InvoiceAdvancePayment>> InvoiceAdvancePayment(String sql) { return InvoiceAdvancePayment(await Utils.V(sql)); }
        public static List<InvoiceAdvancePayment> InvoiceAdvancePayment_X(string sql) { return InvoiceAdvancePayment(Utils.W(sql)); }
        /// <summary>
        /// InvoiceRequestFK here is read as a non-nullable int with 0 as fallback, while Invoice
        /// reads the same column as nullable. Code comparing the two must allow for 0 on this side.
        /// </summary>
        public static List<InvoiceAdvancePayment> InvoiceAdvancePayment(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceAdvancePayment>();
                while (rdr.Read()) {
                    // Both customer and employee recipient keys are read independently and are
                    // nullable. Nothing here enforces that exactly one of them is set.
                    var r=new InvoiceAdvancePayment(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceRequestFK = Utils.GetDBInt32(rdr[Sql.InvoiceRequestFKFn], 0),
                        AdvanceAmount = Utils.GetDBDecimal(rdr[Sql.AdvanceAmountFn], 0),
                        CustomerRecipientFK = Utils.GetDBInt32Null(rdr[Sql.CustomerRecipientFKFn]),
                        EmployeeRecipientFK = Utils.GetDBInt32Null(rdr[Sql.EmployeeRecipientFKFn]),
                        CustomerRecipientAccountFK = Utils.GetDBInt32Null(rdr[Sql.CustomerRecipientAccountFKFn]),
                        EmployeeRecipientAccountFK = Utils.GetDBInt32Null(rdr[Sql.EmployeeRecipientAccountFKFn]),
                        DueDays = Utils.GetDBByteNull(rdr[Sql.DueDaysFn]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[Sql.PostingChartFKFn]),
                        Notes = Utils.GetDBString(rdr[Sql.NotesFn], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                        PaymentRef = Utils.GetDBString(rdr[Sql.PaymentRefFn], ""),
                        DatePaid = Utils.GetDBDateTimeNull(rdr[Sql.DatePaidFn]),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        public static async Task<List<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlement(String sql) { return InvoiceAdvancePaymentSettlement(await Utils.V(sql)); }
        public static List<InvoiceAdvancePaymentSettlement> InvoiceAdvancePaymentSettlement_X(string sql) { return InvoiceAdvancePaymentSettlement(Utils.W(sql)); }
        /// <summary>
        /// A settlement links one advance payment to one invoice. Both keys are read as
        /// non-nullable ints with 0 as fallback, so 0 is what a consumer sees where the database
        /// holds no key.
        /// </summary>
        public static List<InvoiceAdvancePaymentSettlement> InvoiceAdvancePaymentSettlement(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceAdvancePaymentSettlement>();
                while (rdr.Read()) {
                    var r=new InvoiceAdvancePaymentSettlement(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceAdvancePaymentFK = Utils.GetDBInt32(rdr[Sql.InvoiceAdvancePaymentFKFn], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr[Sql.InvoiceFKFn], 0),
                        Notes = Utils.GetDBString(rdr[Sql.NotesFn], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        public static async Task<List<InvoiceAttachment>> InvoiceAttachment(String sql) { return InvoiceAttachment(await Utils.V(sql)); }
        public static List<InvoiceAttachment> InvoiceAttachment_X(string sql) { return InvoiceAttachment(Utils.W(sql)); }
        /// <summary>
        /// FileSize and AttachmentType are nullable ints. AttachmentType holds a key value, not an
        /// InvoiceAttachmentType object, so resolving it needs a separate load.
        /// </summary>
        public static List<InvoiceAttachment> InvoiceAttachment(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceAttachment>();
                while (rdr.Read()) {
                    var r=new InvoiceAttachment(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr[Sql.InvoiceFKFn], 0),
                        Filename = Utils.GetDBString(rdr[Sql.FilenameFn], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[Sql.FileSizeFn]),
                        MimeType = Utils.GetDBString(rdr[Sql.MimeTypeFn], ""),
                        Notes = Utils.GetDBString(rdr[Sql.NotesFn], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[Sql.AttachmentTypeFn]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        public static async Task<List<InvoiceAttachmentType>> InvoiceAttachmentType(String sql) { return InvoiceAttachmentType(await Utils.V(sql)); }
        public static List<InvoiceAttachmentType> InvoiceAttachmentType_X(string sql) { return InvoiceAttachmentType(Utils.W(sql)); }
        /// <summary>
        /// IsRequired falls back to false, so a row with no value there is treated as not required
        /// by anything reading this list.
        /// </summary>
        public static List<InvoiceAttachmentType> InvoiceAttachmentType(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceAttachmentType>();
                while (rdr.Read()) {
                    var r=new InvoiceAttachmentType(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceAttachmentTypeName = Utils.GetDBString(rdr[Sql.InvoiceAttachmentTypeNameFn], ""),
                        IsRequired = Utils.GetDBBool(rdr[Sql.IsRequiredFn], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        public static async Task<List<InvoiceDetails>> InvoiceDetails(String sql) { return InvoiceDetails(await Utils.V(sql)); }
        public static List<InvoiceDetails> InvoiceDetails_X(string sql) { return InvoiceDetails(Utils.W(sql)); }
        /// <summary>
        /// JobFK is non-nullable here with 0 as fallback, while Invoice reads JobFK as nullable. A
        /// line with no job therefore shows 0 rather than null. Quantity is an int, so fractional
        /// quantities cannot pass through this mapper.
        /// </summary>
        public static List<InvoiceDetails> InvoiceDetails(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceDetails>();
                while (rdr.Read()) {
                    // TelephoneNumber is read as text (null when the column is DBNull).
                    var r=new InvoiceDetails(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr[Sql.InvoiceFKFn], 0),
                        InvoiceItemFK = Utils.GetDBInt32(rdr[Sql.InvoiceItemFKFn], 0),
                        UnitPrice = Utils.GetDBDecimal(rdr[Sql.UnitPriceFn], 0),
                        Quantity = Utils.GetDBInt32(rdr[Sql.QuantityFn], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[Sql.UnitsOfMeasureFKFn]),
                        EmployeeFK = Utils.GetDBInt32Null(rdr[Sql.EmployeeFKFn]),
                        TelephoneNumber = Utils.GetDBString(rdr[Sql.TelephoneNumberFn]),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr[Sql.FuelTypeFKFn]),
                        GoodsReceivedNotesFK = Utils.GetDBInt32Null(rdr[Sql.GoodsReceivedNotesFKFn]),
                        Mileage = Utils.GetDBInt32Null(rdr[Sql.MileageFn]),
                        Durationdays = Utils.GetDBInt32Null(rdr[Sql.DurationdaysFn]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[Sql.PostingChartFKFn]),
                        JobFK = Utils.GetDBInt32(rdr[Sql.JobFKFn], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceItem>> InvoiceItem(String sql) { return InvoiceItem(await Utils.V(sql)); }
        #endif
        public static List<InvoiceItem> InvoiceItem_X(string sql) { return InvoiceItem(Utils.W(sql)); }
        /// <summary>
        /// DueDays is read here as a nullable Int32, while Invoice and InvoiceAdvancePayment read
        /// DueDays as a nullable byte. Copying the value from an item onto an invoice needs a
        /// narrowing conversion, since byte only holds 0 to 255.
        /// </summary>
        public static List<InvoiceItem> InvoiceItem(SqlDataReader rdr) {
            using (rdr) {
        		if (rdr == null) return null;
        		var res=new List<InvoiceItem>();
                while (rdr.Read()) {
                    // ParentFK makes items form a hierarchy. ParentDiscountRate, MinDiscountAmount
                    // and MinDiscountQuantity are nullable, so each discount condition can be
                    // absent on its own.
                    var r=new InvoiceItem(){
                        EntryID = Utils.GetDBInt32(rdr[Sql.EntryIDFn], 0),
                        InvoiceItemName = Utils.GetDBString(rdr[Sql.InvoiceItemNameFn], ""),
                        DetailSpecification = Utils.GetDBString(rdr[Sql.DetailSpecificationFn], ""),
                        RevenueFK = Utils.GetDBInt32Null(rdr[Sql.RevenueFKFn]),
                        ReOrderQuantity = Utils.GetDBInt32Null(rdr[Sql.ReOrderQuantityFn]),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[Sql.UnitsOfMeasureFKFn]),
                        InvoiceItemCategoryFK = Utils.GetDBInt32Null(rdr[Sql.InvoiceItemCategoryFKFn]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Sql.CreatedByFn]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Sql.CreatedOnFn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Sql.UpdatedByFn]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Sql.UpdatedOnFn]),
                        IsDeleted = Utils.GetDBBool(rdr[Sql.IsDeletedFn], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Sql.SysRowVersionFn], 0),
                        SysRef = Utils.GetDBString(rdr[Sql.SysRefFn], ""),
                        IsDeduction = Utils.GetDBBool(rdr[Sql.IsDeductionFn], false),
                        PostingChartFK = Utils.GetDBInt32Null(rdr[Sql.PostingChartFKFn]),
                        ParentFK = Utils.GetDBInt32Null(rdr[Sql.ParentFKFn]),
                        DueDays = Utils.GetDBInt32Null(rdr[Sql.DueDaysFn]),
                        DepartmentFK = Utils.GetDBInt32Null(rdr[Sql.DepartmentFKFn]),
                        BelongsTo = Utils.GetDBInt32Null(rdr[Sql.BelongsToFn]),
                        ParentDiscountRate = Utils.GetDBDecimalNull(rdr[Sql.ParentDiscountRateFn], 0),
                        MinDiscountAmount = Utils.GetDBDecimalNull(rdr[Sql.MinDiscountAmountFn], 0),
                        MinDiscountQuantity = Utils.GetDBInt32Null(rdr[Sql.MinDiscountQuantityFn]),
                    };
        
        			res.Add(r);
                }
                
                return res;
            }
        }
        
        /// <summary>
        /// Only the awaitable and _X forms appear for InvoiceProcessing. Both hand their reader to
        /// an InvoiceProcessing(SqlDataReader) overload, which must take ownership of the reader
        /// the way the mappers above do.
        /// </summary>
        #if REPEAT // built in DTO.InvoiceRequest-InvoiceRequestQuotes.cs
        public static async Task<List<InvoiceProcessing>> InvoiceProcessing(String sql) { return InvoiceProcessing(await Utils.V(sql)); }
        #endif
        public static List<InvoiceProcessing> InvoiceProcessing_X(string sql) { return InvoiceProcessing(Utils.W(sql)); }
    }
}
