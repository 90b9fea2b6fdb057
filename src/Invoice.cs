/*
 * Represents one row of dbo.tbInvoice, turns its values into text, and loads related rows with SQL
 * built from its keys. ToStringUrlParameters writes each value as a Name=value& pair after a
 * leading '?'. ToString, ToStringJson and ToStringUrl rework that text: ToString turns every '?'
 * into '&', escapes carriage returns and drops '|'; ToStringJson also escapes line feeds,
 * apostrophes and backspaces, and by default embeds parent objects; ToStringUrl strips every '?'
 * and '&', so '?EntryID=5&IsPayable=True&' becomes 'EntryID=5IsPayable=True'. Parent objects are
 * read through DTO on the first get and cached per instance, so serializing with parents runs one
 * query per non-null key and passes withParents on to each parent's own ToStringUrlParameters.
 * Child collections are queried again on every call, and the static ALL and Row* members only
 * return EXEC text for the procedure named by SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoice", Schema = "dbo")]
    public partial class Invoice
    {
        #region DB columns
        
        /// <summary>
        /// DebuggerBrowsable(Never) hides this field from the debugger's variable windows, and
        /// every field in this region carries the same attribute.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int entryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isPayable;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? invoiceRequestFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? toFromEmployeeFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? toFromCustomerFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string invoiceRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime invoiceDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime dateReceived;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal grossInvoiceAmount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? taxIncluded;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? taxDeducted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? customerRecipientAccountFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? employeeRecipientAccountFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? currencyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? jobFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isCancelled;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isApprovalComplete;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Byte? dueDays;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? dueDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isRecurring;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? recurringFrequencyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Byte? recurringStartMonth;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int16? recurringStartYear;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? postingChartFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? createdBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? updatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string sysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string paymentRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? issuedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32? payableBy;
        #endregion
        /// <summary>
        /// This is the default procedure name for the EXEC text that ALL, RowFirst, RowLast,
        /// RowPrevious and RowNext build. Those builders read it through the static SysDataSP
        /// property, so the value is shared by every Invoice and by every caller in the process.
        /// </summary>
        static string sysDataSP = "dbo.uspInvoiceSysData";

        /// <summary>
        /// For Razor
        /// </summary>
        public string _ModelName
        {
            // This returns a fixed string and does not depend on any instance value.
            get
            {
                return "Invoice";
            }
        }

        /// <summary>
        /// For Razor
        /// </summary>
        public string _TableName
        {
            // The returned name matches the Table attribute on the class, minus the dbo schema.
            get
            {
                return "tbInvoice";
            }
        }

        /// <summary>
        /// For UploadTable
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // The columns are listed explicitly in table order, and the query has no WHERE or
                // ORDER BY, so it reads every row of dbo.tbInvoice, including those with IsDeleted
                // set. Properties declared further down, such as ActualPaymentDate or Amount, are
                // not in this list.
                return "SELECT [EntryID], [IsPayable], [InvoiceRequestFK], [ToFromEmployeeFK], [ToFromCustomerFK], [InvoiceRef], [InvoiceDate], [DateReceived], [GrossInvoiceAmount], [TaxIncluded], [TaxDeducted], [CustomerRecipientAccountFK], [EmployeeRecipientAccountFK], [CurrencyFK], [JobFK], [IsCancelled], [IsApprovalComplete], [DueDays], [DueDate], [IsRecurring], [RecurringFrequencyFK], [RecurringStartMonth], [RecurringStartYear], [PostingChartFK], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], [PaymentRef], [IssuedBy], [PayableBy] FROM dbo.tbInvoice";
            }
        }

        /// <summary>
        /// Produces JSON with all current values.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("?", "&").Replace("\r", "\\r").Replace("|", "");

        /// <summary>
        /// Produces JSON (with URL parameterization) with all current values.
        /// </summary>
        /// <param name="withParents">Should related parent information be used?</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "&").Replace("\r", "\\r").Replace("\n", "\\n").Replace("'", "\\u0027").Replace("\b", "\\b");

        /// <summary>
        /// Produces URL parameterization with all current values.
        /// </summary>
        /// <param name="withParents">Should related parent information be used?</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false) => $"?"
                +
                (EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "")
                + $"IsPayable=" + IsPayable + $"&"
                +
                (!InvoiceRequestFK.HasValue ? "" : withParents ? $"InvoiceRequestFK=" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "&" : "InvoiceRequestFK=" + InvoiceRequestFK + "&")            +
                (!ToFromEmployeeFK.HasValue ? "" : withParents ? $"ToFromEmployeeFK=" + EmployeeToFromEmployeeFK.ToStringUrlParameters(withParents) + "&" : "ToFromEmployeeFK=" + ToFromEmployeeFK + "&")            +
                (!ToFromCustomerFK.HasValue ? "" : withParents ? $"ToFromCustomerFK=" + CustomerToFromCustomerFK.ToStringUrlParameters(withParents) + "&" : "ToFromCustomerFK=" + ToFromCustomerFK + "&")            +
                (string.IsNullOrEmpty(InvoiceRef) ? $"InvoiceRef=&" : $"InvoiceRef=" + InvoiceRef + $"&")            +
                $"InvoiceDate="
                + InvoiceDate + $"&"
                +
                $"DateReceived="
                + DateReceived + $"&"
                +
                (GrossInvoiceAmount == 0m ? $"GrossInvoiceAmount=0.00&" : $"GrossInvoiceAmount=" + GrossInvoiceAmount + $"&")            +
                (!TaxIncluded.HasValue ? $"TaxIncluded=0.00&" : $"TaxIncluded=" + TaxIncluded + $"&")            +
                (!TaxDeducted.HasValue ? $"TaxDeducted=0.00&" : $"TaxDeducted=" + TaxDeducted + $"&")            +
                (!CustomerRecipientAccountFK.HasValue ? "" : withParents ? $"CustomerRecipientAccountFK=" + CustomerBankAccountCustomerRecipientAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerRecipientAccountFK=" + CustomerRecipientAccountFK + "&")            +
                (!EmployeeRecipientAccountFK.HasValue ? "" : withParents ? $"EmployeeRecipientAccountFK=" + EmployeeBankAccountEmployeeRecipientAccountFK.ToStringUrlParameters(withParents) + "&" : "EmployeeRecipientAccountFK=" + EmployeeRecipientAccountFK + "&")            +
                (!CurrencyFK.HasValue ? "" : withParents ? $"CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK + "&")            +
                (!JobFK.HasValue ? "" : withParents ? $"JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + JobFK + "&")            +
                $"IsCancelled="
                + IsCancelled + $"&"
                +
                $"IsApprovalComplete="
                + IsApprovalComplete + $"&"
                +
                (!DueDays.HasValue ? $"DueDays=0&" : $"DueDays=" + DueDays + $"&")            +
                (!DueDate.HasValue ? $"DueDate=1900-01-01&" : $"DueDate=" + DueDate + $"&")            +
                $"IsRecurring="
                + IsRecurring + $"&"
                +
                (!RecurringFrequencyFK.HasValue ? "" : withParents ? $"RecurringFrequencyFK=" + FrequencyRecurringFrequencyFK.ToStringUrlParameters(withParents) + "&" : "RecurringFrequencyFK=" + RecurringFrequencyFK + "&")            +
                (!RecurringStartMonth.HasValue ? $"RecurringStartMonth=0&" : $"RecurringStartMonth=" + RecurringStartMonth + $"&")            +
                (!RecurringStartYear.HasValue ? $"RecurringStartYear=0&" : $"RecurringStartYear=" + RecurringStartYear + $"&")            +
                (!PostingChartFK.HasValue ? "" : withParents ? $"PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK + "&")            +
                (string.IsNullOrEmpty(Notes) ? $"Notes=&" : $"Notes=" + Notes + $"&")            +
                (!CreatedBy.HasValue ? $"CreatedBy=0&" : $"CreatedBy=" + CreatedBy + $"&")            +
                (!CreatedOn.HasValue ? $"CreatedOn=1900-01-01&" : $"CreatedOn=" + CreatedOn + $"&")            +
                (!UpdatedBy.HasValue ? $"UpdatedBy=0&" : $"UpdatedBy=" + UpdatedBy + $"&")            +
                (!UpdatedOn.HasValue ? $"UpdatedOn=1900-01-01&" : $"UpdatedOn=" + UpdatedOn + $"&")            +
                $"IsDeleted="
                + IsDeleted + $"&"
                +
                $"SysRowVersion="
                + SysRowVersion + $"&"
                +
                (string.IsNullOrEmpty(SysRef) ? $"SysRef=&" : $"SysRef=" + SysRef + $"&")            +
                (string.IsNullOrEmpty(PaymentRef) ? $"PaymentRef=&" : $"PaymentRef=" + PaymentRef + $"&")            +
                (!IssuedBy.HasValue ? "" : withParents ? $"IssuedBy=" + CustomerIssuedBy.ToStringUrlParameters(withParents) + "&" : "IssuedBy=" + IssuedBy + "&")            +
                (!PayableBy.HasValue ? "" : withParents ? $"PayableBy=" + CustomerPayableBy.ToStringUrlParameters(withParents) + "&" : "PayableBy=" + PayableBy + "&")            +
            $"";

        /// <summary>
        /// Produces all current values without the leading '?' and the '&amp;' separators.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

        
        /// <summary>
        /// The child queries below all work the same way. The filter is checked first, then
        /// appended to a SELECT keyed on this row's EntryID, and the DTO method of the same name
        /// runs it. Nothing is cached, so each call goes back to the database.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankPayment>> BankPaymentInvoiceFKs(string sqlFilter = "")
        {
            // A filter that CRUD.IsFilterCondition rejects stops the call before any SQL is built,
            // with a plain Exception whose message is "Invalid filter". Callers therefore have to
            // catch Exception, not a more specific type.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Example: with EntryID 42 and filter "IsDeleted=0", the text is "SELECT * FROM
            // tbBankPayment WHERE InvoiceFK=42 AND IsDeleted=0". With the default empty filter,
            // nothing follows the InvoiceFK condition. An unsaved invoice with EntryID 0 queries
            // InvoiceFK=0.
            return await DTO.BankPayment("SELECT * FROM tbBankPayment WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// This works the same as BankPaymentInvoiceFKs but reads tbBankTransaction rows whose
        /// InvoiceFK equals this EntryID.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransaction>> BankTransactionInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.BankTransaction("SELECT * FROM tbBankTransaction WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbIcePayment rows tied to this invoice. A non-empty filter is joined with AND
        /// after the key condition.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<IcePayment>> IcePaymentInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.IcePayment("SELECT * FROM tbIcePayment WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceAdvancePaymentSettlement rows for this invoice. The filter has to
        /// pass IsFilterCondition, as in the methods above.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceAdvancePaymentSettlement>> InvoiceAdvancePaymentSettlementInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceAdvancePaymentSettlement("SELECT * FROM tbInvoiceAdvancePaymentSettlement WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceAttachment rows for this invoice. Calling it twice runs the query
        /// twice, since results are not kept on the instance.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceAttachment>> InvoiceAttachmentInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceAttachment("SELECT * FROM tbInvoiceAttachment WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceDetails rows whose InvoiceFK equals EntryID, narrowed by the optional
        /// filter.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceDetails>> InvoiceDetailsInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceDetails("SELECT * FROM tbInvoiceDetails WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceDiscount rows for this invoice using the same filter-check-then-query
        /// sequence.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceDiscount>> InvoiceDiscountInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceDiscount("SELECT * FROM tbInvoiceDiscount WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoicePayment rows for this invoice. An empty filter returns every such
        /// row.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoicePayment>> InvoicePaymentInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoicePayment("SELECT * FROM tbInvoicePayment WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceProcessing rows keyed on this invoice's EntryID.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceProcessing>> InvoiceProcessingInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceProcessing("SELECT * FROM tbInvoiceProcessing WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceProcessingException rows for this invoice, using the same
        /// validated-filter pattern.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceProcessingException>> InvoiceProcessingExceptionInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceProcessingException("SELECT * FROM tbInvoiceProcessingException WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceTaxDeducted rows for this invoice. These are separate from the single
        /// TaxDeducted amount on the invoice itself.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceTaxDeducted>> InvoiceTaxDeductedInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceTaxDeducted("SELECT * FROM tbInvoiceTaxDeducted WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbInvoiceTaxIncluded rows for this invoice. These are separate from the single
        /// TaxIncluded amount on the invoice.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<InvoiceTaxIncluded>> InvoiceTaxIncludedInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.InvoiceTaxIncluded("SELECT * FROM tbInvoiceTaxIncluded WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        /// <summary>
        /// Reads the tbSupplierRating rows whose InvoiceFK equals this EntryID, plus the optional
        /// filter.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<SupplierRating>> SupplierRatingInvoiceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.SupplierRating("SELECT * FROM tbSupplierRating WHERE InvoiceFK=" + EntryID + (sqlFilter.Length == 0 ? "" : " AND " + sqlFilter));
        }
        
        /// <summary>
        /// This holds the cached parent. It stays null until a lookup returns a row.
        /// </summary>
        InvoiceRequest invoiceRequest;

        /// <summary>
        /// ForeignKey names the key property that this navigation follows, and InverseProperty
        /// names the matching collection on InvoiceRequest, for Entity Framework's mapping.
        /// </summary>
        [ForeignKey("InvoiceRequestFK")]
        [InverseProperty("InvoiceInvoiceRequestFKs")]
        
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get
            {
                // When the key is null the getter returns null at once and runs no query.
                if (!(InvoiceRequestFK.HasValue))
                    return null;
                // Example: with InvoiceRequestFK 7 the query is "SELECT * FROM tbInvoiceRequest
                // WHERE EntryID=7" and the first row is cached. If no row matches, the cache stays
                // null and the next read queries again. Changing InvoiceRequestFK later does not
                // clear the cache, so the earlier parent is still returned.
                // ToStringUrlParameters(true) calls this getter and then calls
                // ToStringUrlParameters on the result, so a key with no matching row fails there.
                return invoiceRequest
                    ?? (invoiceRequest = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID=" + this.InvoiceRequestFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the employee loaded for ToFromEmployeeFK.
        /// </summary>
        Employee toFromEmployee;

        [ForeignKey("ToFromEmployeeFK")]
        [InverseProperty("InvoiceToFromEmployeeFKs")]
        
        public virtual Employee EmployeeToFromEmployeeFK
        {
            get
            {
                // When there is no employee key, the getter returns null without querying.
                if (!(ToFromEmployeeFK.HasValue))
                    return null;
                // Loads from tbEmployee by EntryID on the first read and then reuses the cached
                // object, even if ToFromEmployeeFK changes afterwards.
                return toFromEmployee
                    ?? (toFromEmployee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.ToFromEmployeeFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the customer loaded for ToFromCustomerFK. It is separate from the IssuedBy
        /// and PayableBy caches, even though all three hold Customer objects.
        /// </summary>
        Customer toFromCustomer;

        [ForeignKey("ToFromCustomerFK")]
        [InverseProperty("InvoiceToFromCustomerFKs")]
        
        public virtual Customer CustomerToFromCustomerFK
        {
            get
            {
                if (!(ToFromCustomerFK.HasValue))
                    return null;
                // This queries tbCustomer once per instance. A missing row leaves the cache null,
                // so later reads query again.
                return toFromCustomer
                    ?? (toFromCustomer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.ToFromCustomerFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the customer bank account loaded for CustomerRecipientAccountFK.
        /// </summary>
        CustomerBankAccount customerRecipientAccount;

        [ForeignKey("CustomerRecipientAccountFK")]
        [InverseProperty("InvoiceCustomerRecipientAccountFKs")]
        
        public virtual CustomerBankAccount CustomerBankAccountCustomerRecipientAccountFK
        {
            get
            {
                if (!(CustomerRecipientAccountFK.HasValue))
                    return null;
                // This looks up tbCustomerBankAccount by EntryID and caches the first match.
                return customerRecipientAccount
                    ?? (customerRecipientAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.CustomerRecipientAccountFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the employee bank account loaded for EmployeeRecipientAccountFK.
        /// </summary>
        EmployeeBankAccount employeeRecipientAccount;

        [ForeignKey("EmployeeRecipientAccountFK")]
        [InverseProperty("InvoiceEmployeeRecipientAccountFKs")]
        
        public virtual EmployeeBankAccount EmployeeBankAccountEmployeeRecipientAccountFK
        {
            get
            {
                if (!(EmployeeRecipientAccountFK.HasValue))
                    return null;
                // This reads tbEmployeeBankAccount by EntryID on first use and keeps the result
                // for later reads.
                return employeeRecipientAccount
                    ?? (employeeRecipientAccount = DTO.EmployeeBankAccount_X("SELECT * FROM tbEmployeeBankAccount WHERE EntryID=" + this.EmployeeRecipientAccountFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the currency loaded for CurrencyFK.
        /// </summary>
        Currency currency;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("InvoiceCurrencyFKs")]
        
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!(CurrencyFK.HasValue))
                    return null;
                // This queries tbCurrency once per instance when CurrencyFK has a value. A null
                // key yields null.
                return currency
                    ?? (currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the job loaded for JobFK.
        /// </summary>
        Job job;

        [ForeignKey("JobFK")]
        [InverseProperty("InvoiceJobFKs")]
        
        public virtual Job JobJobFK
        {
            get
            {
                if (!(JobFK.HasValue))
                    return null;
                // This loads the tbJob row on the first read and then reuses it.
                return job
                    ?? (job = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.JobFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the frequency loaded for RecurringFrequencyFK. The key can be set whether or
        /// not IsRecurring is true.
        /// </summary>
        Frequency recurringFrequency;

        [ForeignKey("RecurringFrequencyFK")]
        [InverseProperty("InvoiceRecurringFrequencyFKs")]
        
        public virtual Frequency FrequencyRecurringFrequencyFK
        {
            get
            {
                if (!(RecurringFrequencyFK.HasValue))
                    return null;
                // This queries tbFrequency by EntryID and caches the first row.
                return recurringFrequency
                    ?? (recurringFrequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + this.RecurringFrequencyFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the posting chart loaded for PostingChartFK.
        /// </summary>
        PostingChart postingChart;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoicePostingChartFKs")]
        
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                if (!(PostingChartFK.HasValue))
                    return null;
                // This reads tbPostingChart once per instance when the key has a value.
                return postingChart
                    ?? (postingChart = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + this.PostingChartFK.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// IssuedBy points at tbCustomer, as do ToFromCustomerFK and PayableBy. Each has its own
        /// cache, so the same id can be loaded up to three times.
        /// </summary>
        Customer issuedByCustomer;

        [ForeignKey("IssuedBy")]
        [InverseProperty("InvoiceIssuedBys")]
        
        public virtual Customer CustomerIssuedBy
        {
            get
            {
                if (!(IssuedBy.HasValue))
                    return null;
                // This queries tbCustomer with the IssuedBy value and keeps the result for later
                // reads.
                return issuedByCustomer
                    ?? (issuedByCustomer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.IssuedBy.ToString() + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// This caches the customer loaded for PayableBy.
        /// </summary>
        Customer payableByCustomer;

        [ForeignKey("PayableBy")]
        [InverseProperty("InvoicePayableBys")]
        
        public virtual Customer CustomerPayableBy
        {
            get
            {
                if (!(PayableBy.HasValue))
                    return null;
                // This queries tbCustomer with the PayableBy value. When withParents is true, this
                // is the last parent that ToStringUrlParameters embeds.
                return payableByCustomer
                    ?? (payableByCustomer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.PayableBy.ToString() + "").FirstOrDefault());
            }
        }
        #region DTO CRUD operations and queries

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
        $"EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @offset={pageNo.ToString(CultureInfo.InvariantCulture)}, @limit={pageSize.ToString(CultureInfo.InvariantCulture)}";

        public static string RowFirst(int id, string search = "") =>
        $"EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";

        public static string RowLast(int id, string search = "") =>
        $"EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RowLast={id.ToString(CultureInfo.InvariantCulture)}";

        public static string RowPrevious(int id, string search = "") =>
        $"EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";

        public static string RowNext(int id, string search = "") =>
        $"EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RowNext={id.ToString(CultureInfo.InvariantCulture)}";

        #endregion
        /// <summary>
        /// This property is not in _SelectSQL and not in ToStringUrlParameters output. The same
        /// holds for the other members here that are not named in the column list, such as Amount
        /// and DebtorFK.
        /// </summary>
        public DateTime? ActualPaymentDate { get; set; }
        public decimal? AgencyCommisionPaymentAmount { get; set; }
        public int? AgencyCommissionPayablePostingChartFK { get; set; }
        public int? AgencyCommissionPaymentFK { get; set; }
        public int? AgencyCommissionPostingChartFK { get; set; }
        public decimal Amount { get; set; }
        public decimal? BankChargesAmount { get; set; }
        public int? BankChargesPostingChartFK { get; set; }
        public int? BankLedgerFK { get; set; }
        public decimal? ClawbackCommissionAmount { get; set; }
        public int? ContractorContractorFK { get; set; }
        /// <summary>
        /// When this is null, ToStringUrlParameters writes CreatedBy=0, so a missing creator and an
        /// id of 0 look the same. UpdatedBy is written the same way.
        /// </summary>
        public int? CreatedBy { get; set; }
        /// <summary>
        /// When this is null, it is written as CreatedOn=1900-01-01. UpdatedOn gets the same
        /// placeholder.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int? CustomerFK { get; set; }
        public int? CustomerRecipientAccountFK { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime DateReceived { get; set; }
        public int DebtorFK { get; set; }
        public decimal? DiscountAllowedAmount { get; set; }
        public int? DiscountAllowedPostingChartFK { get; set; }
        /// <summary>
        /// When this is null, it is written as DueDate=1900-01-01. Otherwise the current culture's
        /// default DateTime text is used.
        /// </summary>
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// When this is null, it is written as DueDays=0.
        /// </summary>
        public int? DueDays { get; set; }
        public int? EmployeeRecipientAccountFK { get; set; }
        /// <summary>
        /// EntryID is left out of ToStringUrlParameters when it is below 1, so an unsaved invoice's
        /// text starts with IsPayable. Every child query uses it as the InvoiceFK value.
        /// </summary>
        public int EntryID { get; set; }
        public decimal? AgencyCommissionPayable { get; set; }
        public int? ClawbackCommissionPostingChart { get; set; }
        public decimal? InvoiceAmtBeforeRefund { get; set; }
        public int? DocumentTypeBeforeRefund { get; set; }
        /// <summary>
        /// A zero amount is written as GrossInvoiceAmount=0.00. Other values use decimal's default
        /// text, so 12.5m gives 12.5.
        /// </summary>
        public decimal GrossInvoiceAmount { get; set; }
        public decimal? InvoiceAmount { get; set; }
        /// <summary>
        /// This is written with the current culture's default DateTime text, unlike the invariant
        /// culture used for numbers in the EXEC builders. DateReceived is formatted the same way.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public string InvoiceRef { get; set; }
        /// <summary>
        /// When this is null, the whole InvoiceRequestFK pair is omitted. With withParents, the
        /// parent's own parameter text follows 'InvoiceRequestFK=' including its leading '?', which
        /// ToStringJson then turns into '&amp;'.
        /// </summary>
        public int? InvoiceRequestFK { get; set; }
        public int? InvoiceTypeFK { get; set; }
        public bool IsApprovalComplete { get; set; }
        public bool IsCancelled { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The bool is written by its default text, so the pair reads IsPayable=True or
        /// IsPayable=False. The other flags follow the same rule.
        /// </summary>
        public bool IsPayable { get; set; }
        public bool IsRecurring { get; set; }
        public int? IssuedBy { get; set; }
        public int? JobFK { get; set; }
        /// <summary>
        /// A null and an empty string both produce Notes= with nothing after it. InvoiceRef, SysRef
        /// and PaymentRef behave the same way.
        /// </summary>
        public string Notes { get; set; }
        public int? PayableBy { get; set; }
        public string PaymentRef { get; set; }
        public int? PaymentTypeFK { get; set; }
        public int? PostingChartFK { get; set; }
        public decimal? ProcessingFeeEarnedAmount { get; set; }
        public int? ProcessingFeeEarnedPostingChartFK { get; set; }
        public string PurchaseOrderRef { get; set; }
        public int? RecurringFrequencyFK { get; set; }
        public string Reference { get; set; }
        public string ReferenceRef { get; set; }
        public decimal? SettlementAmount { get; set; }
        public string SettlementNotes { get; set; }
        public int? SettlementPostingChartFK { get; set; }
        public int? SettlementReferenceFK { get; set; }
        /// <summary>
        /// Because the property is static and settable, assigning it changes the procedure for
        /// every later ALL and Row* call on every Invoice.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public string SysRef { get; set; }
        /// <summary>
        /// The current value is written as SysRowVersion= followed by the number, and it is also in
        /// the _SelectSQL column list.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SystemRef { get; set; }
        /// <summary>
        /// When this is null, it is written as TaxDeducted=0.00, the same text as a stored zero.
        /// TaxIncluded follows the same rule.
        /// </summary>
        public decimal? TaxDeducted { get; set; }
        public int? ToFromCustomerFK { get; set; }
        public int? ToFromEmployeeFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string DocumentType { get; set; }
        /// <summary>
        /// When this is null, it is written as RecurringStartMonth=0. RecurringStartYear is
        /// likewise written as 0 when null.
        /// </summary>
        public int? RecurringStartMonth { get; set; }
        public int? RecurringStartYear { get; set; }
        public decimal? TaxIncluded { get; set; }
    }
}
