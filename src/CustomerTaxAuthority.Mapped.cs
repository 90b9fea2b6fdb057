/*
 * Maps one row of the tbCustomerTaxAuthority table and builds the SQL text used to read it and its
 * related rows. Static methods produce EXEC calls to the shared SysDataSP procedure, choosing the
 * operation by a mode word ('all', 'first', 'last', 'previous', 'next') followed by the user and
 * session values. Lookup properties load the parent Customer, TaxAuthority and TaxType on first
 * read and keep them in private cache fields, and ToStringUrlParameters walks those properties
 * when asked for parents. The child-record methods query dependent tables by this row's EntryID,
 * either with parameterized SELECT text or through each child type's own list procedure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerTaxAuthority", Schema="dbo")]
    public partial class CustomerTaxAuthority
    {
        /// <summary>
        /// Parameterless constructor; properties keep their defaults, so EntryID is 0 until it is
        /// loaded or assigned.
        /// </summary>
        public CustomerTaxAuthority() { }

        #region System
        /// <summary>
        /// Static, so one value is shared by every instance and every caller; changing it redirects
        /// all of the builders below.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_tbCustomerTaxAuthority";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC {SysDataSP} 'all', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @pageNo = {pageNo}, @pageSize = {pageSize}"; }
        /// <summary>
        /// The navigation builders differ only in their mode word; id is the row that the move is
        /// relative to.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $"EXEC {SysDataSP} 'first', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC {SysDataSP} 'last', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC {SysDataSP} 'previous', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC {SysDataSP} 'next', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search = {MyCode.Utils.valNull(search)}, @id = {id}"; }
        /// <summary>
        /// Defaults to 0 and renders as a hidden form input, so it is carried through a form post
        /// without being shown for editing.
        /// </summary>
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }
        public string _ModelName { get { return "CustomerTaxAuthority"; } }
        public string _TableName { get { return "tbCustomerTaxAuthority"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbCustomerTaxAuthority"; } }
        /// <summary>
        /// Flattens the parameter string: "?" is dropped, each "&amp;" becomes ", " and every "="
        /// is removed, so "EntryID=25&amp;TaxID=''&amp;" reads "EntryID25, TaxID'', ".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
        }
        /// <summary>
        /// Starts from the parent-expanded form by default and turns each empty marker into null,
        /// so "DateStarted=''" becomes "DateStarted=null". Lowercase true and false become 1 and 0.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("''", "null").Replace("true", "1").Replace("false", "0");
        }
        /// <summary>
        /// Emits "Name=value&amp;" for every column in a fixed order after a leading "?". EntryID
        /// below 1 yields "EntryID=&amp;"; CustomerFK below 1, or a null TaxAuthorityFK or
        /// TaxTypeFK, is left out entirely; null dates, null numbers and empty strings become "''".
        /// With withParents true, each key's value is the parent's own parameter string, which
        /// reads the lookup property and may run its query. For EntryID 25 with every other column
        /// empty, the text begins "?EntryID=25&amp;DateStarted=''&amp;DateStopped=''&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?{(this.EntryID < 1 ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&")}{(this.CustomerFK < 1 ? "" : withParents ? "CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + this.CustomerFK.ToString() + "&")}{(!this.TaxAuthorityFK.HasValue ? "" : withParents ? "TaxAuthorityFK=" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "TaxAuthorityFK=" + this.TaxAuthorityFK.ToString() + "&")}{(!this.TaxTypeFK.HasValue ? "" : withParents ? "TaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : "TaxTypeFK=" + this.TaxTypeFK.ToString() + "&")}{(!this.DateStarted.HasValue ? "DateStarted=''&" : "DateStarted=" + this.DateStarted + "&")}{(!this.DateStopped.HasValue ? "DateStopped=''&" : "DateStopped=" + this.DateStopped + "&")}{(string.IsNullOrEmpty(this.TaxID) ? "TaxID=''&" : "TaxID=" + this.TaxID + "&")}{(string.IsNullOrEmpty(this.TaxID2) ? "TaxID2=''&" : "TaxID2=" + this.TaxID2 + "&")}{(string.IsNullOrEmpty(this.TaxID3) ? "TaxID3=''&" : "TaxID3=" + this.TaxID3 + "&")}{(string.IsNullOrEmpty(this.TaxID4) ? "TaxID4=''&" : "TaxID4=" + this.TaxID4 + "&")}{(string.IsNullOrEmpty(this.TaxID5) ? "TaxID5=''&" : "TaxID5=" + this.TaxID5 + "&")}{(string.IsNullOrEmpty(this.Notes) ? "Notes=''&" : "Notes=" + this.Notes + "&")}{(!this.CreatedBy.HasValue ? "CreatedBy=''&" : "CreatedBy=" + this.CreatedBy + "&")}{(!this.CreatedOn.HasValue ? "CreatedOn=''&" : "CreatedOn=" + this.CreatedOn + "&")}{(!this.UpdatedBy.HasValue ? "UpdatedBy=''&" : "UpdatedBy=" + this.UpdatedBy + "&")}{(!this.UpdatedOn.HasValue ? "UpdatedOn=''&" : "UpdatedOn=" + this.UpdatedOn + "&")}IsDeleted=" + this.IsDeleted + $"&SysRowVersion={this.SysRowVersion}" + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=''&" : "SysRef=" + this.SysRef + "&");
        }
        /// <summary>
        /// Always uses withParents false and keeps the "=" signs, dropping only "?" and "&amp;".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endregion

        #region Primary Keys
        /// <example>25</example> 
        [Key, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        #endregion

        #region Lookup lists
        /// <example>25</example> 
        [ForeignKey("CustomerCustomerFK"), Display(Name = "Customer"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }
        /// <summary>
        /// Returns null when CustomerFK is below 1. Otherwise it returns the cached Customer, or
        /// loads it with the 'first' mode of sp_tbCustomer and caches the first row. If no row
        /// comes back, the cache stays null and the next read queries again.
        /// </summary>
        [ForeignKey("CustomerFK"), InverseProperty("CustomerTaxAuthorityCustomerFKs")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("sp_tbCustomer 'first', @id = " + CustomerFK).FirstOrDefault()); } }
        /// <summary>
        /// Cache behind CustomerCustomerFK; only that getter fills it.
        /// </summary>
        private Customer _CustomerCustomerFK;
       
        /// <example>25</example> 
        [Display(Name = "Tax Authority"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuthorityFK { get; set; }
        /// <summary>
        /// Uses a null test rather than a below-1 test, so a TaxAuthorityFK of 0 still runs the
        /// query; caching works as in CustomerCustomerFK.
        /// </summary>
        [ForeignKey("TaxAuthorityFK"), InverseProperty("CustomerTaxAuthorityTaxAuthorityFKs")]
        public virtual TaxAuthority TaxAuthorityTaxAuthorityFK { get { return !TaxAuthorityFK.HasValue ? null : _TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X("sp_tbTaxAuthority 'first', @id = " + TaxAuthorityFK).FirstOrDefault()); } }
        private TaxAuthority _TaxAuthorityTaxAuthorityFK;
       
        /// <example>25</example> 
        [Display(Name = "Tax Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTypeFK { get; set; }
        /// <summary>
        /// Same lazy load through sp_tbTaxType, run only when TaxTypeFK has a value.
        /// </summary>
        [ForeignKey("TaxTypeFK"), InverseProperty("CustomerTaxAuthorityTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK { get { return !TaxTypeFK.HasValue ? null : _TaxTypeTaxTypeFK ?? (_TaxTypeTaxTypeFK = DTO.TaxType_X("sp_tbTaxType 'first', @id = " + TaxTypeFK).FirstOrDefault()); } }
        private TaxType _TaxTypeTaxTypeFK;
       
        #endregion

        #region Regular columns
        /// <example>2025-04-15</example> 
        [Display(Name = "Date Started"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted { get; set; }
       
        /// <example>2025-04-15</example> 
        [Display(Name = "Date Stopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
       
        /// <example> mytaxid</example> 
        [Display(Name = "Tax ID"), MaxLength(50)]
        public string TaxID { get; set; }
       
        /// <example>  taxid2</example> 
        [Display(Name = "Tax ID2"), MaxLength(50)]
        public string TaxID2 { get; set; }
       
        /// <example>  taxid3</example> 
        [Display(Name = "Tax ID3"), MaxLength(50)]
        public string TaxID3 { get; set; }
       
        /// <example> allthesame</example> 
        [Display(Name = "Tax ID4"), MaxLength(50)]
        public string TaxID4 { get; set; }
       
        /// <example> taxidreally</example> 
        [Display(Name = "Tax ID5"), MaxLength(50)]
        public string TaxID5 { get; set; }
       
        /// <example>  Created for example</example> 
        [Display(Name = "Notes"), MaxLength(250), DataType(DataType.MultilineText)]
        public string Notes { get; set; }
       
        /// <example>75</example> 
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
       
        /// <example>2025-06-13 14:01:48</example> 
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
       
        /// <example>75</example> 
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
       
        /// <example>2025-07-30 14:09:44</example> 
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
       
        /// <example>False</example> 
        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        #endregion

        #region Child Records
        /// <summary>
        /// Loads the attachments for this row. A non-blank filter that does not already start with
        /// "order by" (after trimming, in any case) gets "ORDER BY
        /// CustomerTaxAuthorityAttachments.Ordering " put in front, so "DESC" sorts by Ordering
        /// descending. A null filter throws on Trim.
        /// </summary>
        public virtual async Task<ICollection<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachmentCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY CustomerTaxAuthorityAttachments.Ordering " + sqlFilter;
            // Unlike the sibling methods, the filter is appended straight after the WHERE clause
            // with no AND wrapper. EntryID is bound as the @EntryID parameter rather than written
            // into the text.
            return DTO.CustomerTaxAuthorityAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerTaxAuthorityAttachment] WHERE CustomerTaxAuthorityFK=@EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<JobTax>> JobTaxCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.JobTax(await MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTax] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<PayrollFiling>> PayrollFilingCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return await DTO.PayrollFiling($"{PayrollFiling.SysDataSP} 'list', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @CustomerTaxAuthorityFK = " + this.EntryID + sqlFilter);
        }
        /// <summary>
        /// Same parameterized pattern as JobTax, run against tbTaxAudit.
        /// </summary>
        public virtual async Task<ICollection<TaxAudit>> TaxAuditCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.TaxAudit(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxAudit] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxClearance>> TaxClearanceCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Rewrites a filter that lacks a leading "order by" into an ORDER BY on
            // TaxClearances.ClearanceDate, as in the attachments method. The next line then places
            // the resulting text inside the AND wrapper.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxClearances.ClearanceDate " + sqlFilter;
            return DTO.TaxClearance(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxClearance] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxFiling>> TaxFilingCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Same rewrite, ordering on TaxFilings.DateFiled.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxFilings.DateFiled " + sqlFilter;
            return DTO.TaxFiling(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFiling] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxNotice>> TaxNoticeCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Same rewrite on TaxNotices.NoticeDate; the next line appends the result directly
            // after the EntryID in the list-procedure call.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxNotices.NoticeDate " + sqlFilter;
            return await DTO.TaxNotice($"{TaxNotice.SysDataSP} 'list', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @CustomerTaxAuthorityFK = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<TaxPayerCategory>> TaxPayerCategoryCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.TaxPayerCategory(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxPayerCategory] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxPaymentExpected>> TaxPaymentExpectedCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Same rewrite, ordering on TaxPaymentExpecteds.DatePayable before the AND wrapper.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxPaymentExpecteds.DatePayable " + sqlFilter;
            return DTO.TaxPaymentExpected(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxPaymentExpected] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.TaxPaymentFromAudit(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxPaymentFromAudit] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnualCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Same rewrite, ordering on TaxPaymentTrendAnnuals.Year.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxPaymentTrendAnnuals.Year " + sqlFilter;
            return DTO.TaxPaymentTrendAnnual(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxPaymentTrendAnnual] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthlyCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            // Same rewrite, ordering on TaxPaymentTrendMonthlies.YearMonth.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = "ORDER BY TaxPaymentTrendMonthlies.YearMonth " + sqlFilter;
            return DTO.TaxPaymentTrendMonthly(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxPaymentTrendMonthly] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        /// <summary>
        /// Selects rows whose CustomerTaxAuthorityFK equals this row's EntryID, with the usual AND
        /// wrapper for a filter.
        /// </summary>
        public virtual async Task<ICollection<TaxRegistrationProcessing>> TaxRegistrationProcessingTaxRegistrationFKs(string sqlFilter = "")
        {
            return DTO.TaxRegistrationProcessing(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxRegistrationProcessing] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        public virtual async Task<ICollection<TaxRegistrationProcessingException>> TaxRegistrationProcessingExceptionCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.TaxRegistrationProcessingException(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxRegistrationProcessingException] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        /// <summary>
        /// Same list-procedure pattern as PayrollFiling, using VatFiling.SysDataSP.
        /// </summary>
        public virtual async Task<ICollection<VatFiling>> VatFilingCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return await DTO.VatFiling($"{VatFiling.SysDataSP} 'list', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @CustomerTaxAuthorityFK = " + this.EntryID + sqlFilter);
        }
        public virtual async Task<ICollection<CustomerTaxAgent>> CustomerTaxAgentCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return DTO.CustomerTaxAgent(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerTaxAgent] WHERE CustomerTaxAuthorityFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        /// <summary>
        /// Same list-procedure pattern, using BenefitInKind.SysDataSP. The ID is appended as text,
        /// so a row whose EntryID is still 0 lists the children of 0.
        /// </summary>
        public virtual async Task<ICollection<BenefitInKind>> BenefitInKindCustomerTaxAuthorityFKs(string sqlFilter = "")
        {
            return await DTO.BenefitInKind($"{BenefitInKind.SysDataSP} 'list', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @CustomerTaxAuthorityFK = " + this.EntryID + sqlFilter);
        }
        #endregion

    }
}
