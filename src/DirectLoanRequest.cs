/*
 * Maps one row of dbo.tbDirectLoanRequest to an object. Each foreign key column is paired with a
 * private cache field that a lazy navigation getter fills on first read, by running a SELECT
 * through DTO. ToStringUrlParameters builds query-string-shaped text from the fields that are set,
 * optionally nesting each parent's own text. ToString, ToStringJson and ToStringUrl strip or
 * escape that text. Static methods build data-service URLs from configuration, session values and
 * SysDataSP, and two async methods fetch child rows filtered on EntryID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    [Table("tbDirectLoanRequest" , Schema="dbo")]
    public class DirectLoanRequest
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? direct_loan_request_id => EntryID;
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string direct_loan_request_name { get; set; }


        #region Properties Defined in Database
        /// <summary>
        /// Values below 1 are treated as unset, so a record that has not been saved has no EntryID
        /// in the text output. Both child queries filter on this value.
        /// </summary>
        public int EntryID { set; get; }
        /// <summary>
        /// Non-nullable key where 0 or less means no borrower: the navigation returns null without
        /// querying, and the text output omits the field.
        /// </summary>
        public int Borrower { set; get; }
        /// <summary>
        /// Filled once by NoncorporateBorrower and never reset in this class, so changing Borrower
        /// later does not reload the parent. The other private parent fields behave the same way
        /// for their keys.
        /// </summary>
        private Noncorporate _borrower;
        public int LoanPurposeFK { set; get; }
        private LoanPurpose _loanPurpose;
        /// <summary>
        /// A value of 0 is left out of the text output, unlike ProcessingFee and InterestPayable,
        /// which are written whenever they are non-null.
        /// </summary>
        public decimal LoanAmount { set; get; }
        public int LenderFK { set; get; }
        private LoanProvider _lender;
        /// <summary>
        /// Always written to the text output, even when it holds DateTime's default, and formatted
        /// with the current culture.
        /// </summary>
        public DateTime LoanStartDate { set; get; }
        /// <summary>
        /// Nullable key: only null counts as unset, so a stored 0 is still written out and still
        /// looked up.
        /// </summary>
        public int? CurrencyFK { set; get; }
        private Currency _currency;
        public int LoanTenorDays { set; get; }
        public decimal PeriodicRepmtAmount { set; get; }
        public int RepmtCount { set; get; }
        public int RepmtFrequencyFK { set; get; }
        private Frequency _repmtFrequency;
        /// <summary>
        /// Always written as True or False, because a bool has no unset state here.
        /// </summary>
        public bool HasAgreedToBorrowerTermsAndConditions { set; get; }
        public int? CorporateBorrower { set; get; }
        private Corporate _corporateBorrower;
        public int? ReviewedBy { set; get; }
        private Noncorporate _reviewer;
        public DateTime? ReviewedOn { set; get; }
        public int? ApprovedBy { set; get; }
        private Noncorporate _approver;
        public DateTime? ApprovedOn { set; get; }
        /// <summary>
        /// A non-null 0 is still written, so a fee of 0 appears as ProcessingFee=0.
        /// </summary>
        public decimal? ProcessingFee { set; get; }
        public decimal? InterestPayable { set; get; }
        public int? DisbursementFK { set; get; }
        private IcePayment _disbursement;
        /// <summary>
        /// Left out when null or empty; otherwise written exactly as stored.
        /// </summary>
        public string Notes { get; set; }
        public bool IsRepaidFully { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? CreatedOn { set; get; }
        public int? UpdatedBy { set; get; }
        public DateTime? UpdatedOn { set; get; }
        public string SysRef { get; set; }
        public bool IsDeleted { set; get; }
        /// <summary>
        /// Always written, even when it is 0.
        /// </summary>
        public long SysRowVersion { set; get; }
        #endregion
        #region Modelling
        public string _ModelName { get { return "DirectLoanRequest"; }}
        public string _TableName { get { return "tbDirectLoanRequest"; }}
        public string _SelectSQL { get { return "SELECT * FROM tbDirectLoanRequest"; }}

        /// <summary>
        /// Static, so one assignment changes the storedProc value in every URL built afterwards,
        /// for all instances. Only this class can read it, and only the URL builders below use it.
        /// </summary>
        public static string SysDataSP { private get; set; } = Consts.SysDataSP;
        #endregion
        #region Methods
        public override string ToString()
        {
            // Strips the prefix, any remaining model-name text and every ampersand, so the pairs
            // run together. For example, EntryID 5 with IsDeleted false gives
            // "EntryID=5LoanStartDate=…IsDeleted=False…" with no separators.
            return ToStringUrlParameters().Replace("DirectLoanRequest?", "").Replace("DirectLoanRequest", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true, so every set key triggers a parent lookup, and those
            // parents recurse in turn. Backslashes are doubled before quotes are escaped, so the
            // backslash added for a quote is not doubled again: a"b\c becomes a\"b\\c. Ampersands
            // are kept here.
            return ToStringUrlParameters(withParents).Replace("DirectLoanRequest?", "").Replace("DirectLoanRequest", "").Replace("\r\n", " ").Replace(@"\", @"\\").Replace(@"""", @"\""");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is emitted as Name=value& when it is set. With withParents, a key's value
            // becomes the parent's own text in parentheses, produced by the same method with the
            // same flag. Each set key must then resolve to a row, because the parent's method is
            // called directly on the navigation result. The text keeps a trailing ampersand.
            return @"DirectLoanRequest?"
                  + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                  + (Borrower < 1 ? "" : (withParents ? "Borrower=(" + NoncorporateBorrower.ToStringUrlParameters(withParents) + ")&" : "Borrower=" + Borrower + "&"))
                  + (LoanPurposeFK < 1 ? "" : (withParents ? "LoanPurposeFK=(" + LoanPurposeLoanPurposeFK.ToStringUrlParameters(withParents) + ")&" : "LoanPurposeFK=" + LoanPurposeFK + "&"))
                  + (LoanAmount == 0 ? "" : "LoanAmount=" + LoanAmount + "&")
                  + (LenderFK < 1 ? "" : (withParents ? "LenderFK=(" + LoanProviderLenderFK.ToStringUrlParameters(withParents) + ")&" : "LenderFK=" + LenderFK + "&"))
                  + "LoanStartDate=" + LoanStartDate.ToString() + "&"
                  + (CurrencyFK == null ? "" : (withParents ? "CurrencyFK=(" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ")&" : "CurrencyFK=" + CurrencyFK + "&"))
                  + (LoanTenorDays < 1 ? "" : "LoanTenorDays=" + LoanTenorDays + "&")
                  + (PeriodicRepmtAmount == 0 ? "" : "PeriodicRepmtAmount=" + PeriodicRepmtAmount + "&")
                  + (RepmtCount < 1 ? "" : "RepmtCount=" + RepmtCount + "&")
                  + (RepmtFrequencyFK < 1 ? "" : (withParents ? "RepmtFrequencyFK=(" + FrequencyRepmtFrequencyFK.ToStringUrlParameters(withParents) + ")&" : "RepmtFrequencyFK=" + RepmtFrequencyFK + "&"))
                  + "HasAgreedToBorrowerTermsAndConditions=" + HasAgreedToBorrowerTermsAndConditions + "&"
                  + (CorporateBorrower == null ? "" : (withParents ? "CorporateBorrower=(" + CorporateCorporateBorrower.ToStringUrlParameters(withParents) + ")&" : "CorporateBorrower=" + CorporateBorrower + "&"))
                  + (ReviewedBy == null ? "" : (withParents ? "ReviewedBy=(" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + ")&" : "ReviewedBy=" + ReviewedBy + "&"))
                  + (ReviewedOn == null ? "" : "ReviewedOn=" + ReviewedOn + "&")
                  + (ApprovedBy == null ? "" : (withParents ? "ApprovedBy=(" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + ")&" : "ApprovedBy=" + ApprovedBy + "&"))
                  + (ApprovedOn == null ? "" : "ApprovedOn=" + ApprovedOn + "&")
                  + (ProcessingFee == null ? "" : "ProcessingFee=" + ProcessingFee + "&")
                  + (InterestPayable == null ? "" : "InterestPayable=" + InterestPayable + "&")
                  + (DisbursementFK == null ? "" : (withParents ? "DisbursementFK=(" + IcePaymentDisbursementFK.ToStringUrlParameters(withParents) + ")&" : "DisbursementFK=" + DisbursementFK + "&"))
                  + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                  + "IsRepaidFully=" + IsRepaidFully + "&"
                  + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
                  + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
                  + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
                  + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
                  + "IsDeleted=" + IsDeleted + "&"
                  + "SysRowVersion=" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                  + "";
        }
        public string ToStringUrl()
        {
            // Same as ToString, but only the leading model-name prefix is removed.
            return ToStringUrlParameters().Replace("DirectLoanRequest?", "").Replace("&", "");
        }
        #region Foreign Keys  (Section {F})
        /// Get children DirectLoanRepayment(DirectLoanRequestFK) : Many to One
        public async virtual Task<ICollection<DirectLoanRepayment>> DirectLoanRepaymentDirectLoanRequestFKs(string sqlFilter = "") 
        { 
            // The extra filter is wrapped in parentheses, so an OR inside it stays combined with
            // the EntryID condition. An empty string adds no clause.
            return await DTO.DirectLoanRepayment("SELECT * FROM tbDirectLoanRepayment WHERE DirectLoanRequestFK = " + EntryID + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
        }
        /// Get children DirectLoanRequestAttachment(DirectLoanRequestFK) : Many to One
        public async virtual Task<ICollection<DirectLoanRequestAttachment>> DirectLoanRequestAttachmentDirectLoanRequestFKs(string sqlFilter = "") 
        { 
            // Same query shape as the repayment children, against the attachment table.
            return await DTO.DirectLoanRequestAttachment("SELECT * FROM tbDirectLoanRequestAttachment WHERE DirectLoanRequestFK = " + EntryID + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
        }

        [ForeignKey("Borrower")]
        [InverseProperty("DirectLoanRequestBorrowers")]
        public virtual Noncorporate NoncorporateBorrower
        {
            get {
                // A key below 1 returns null without any query. Otherwise the first matching row
                // is cached. If no row matches, the cache stays null and every later read queries
                // again.
                return Borrower < 1 ? null :
                    _borrower ?? (_borrower = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + Borrower).FirstOrDefault());
            }
        }
        [InverseProperty("DirectLoanRequestLoanPurposeFKs")]
        [ForeignKey("LoanPurposeFK")]
        public virtual LoanPurpose LoanPurposeLoanPurposeFK
        {
            get {
                // Same lazy pattern as NoncorporateBorrower, keyed on LoanPurposeFK.
                return LoanPurposeFK < 1 ? null :
                    _loanPurpose ?? (_loanPurpose = DTO.LoanPurpose_X("SELECT * FROM tbLoanPurpose WHERE EntryID = " + LoanPurposeFK).FirstOrDefault());
            }
        }
        [ForeignKey("LenderFK")]
        [InverseProperty("DirectLoanRequestLenderFKs")]
        public virtual LoanProvider LoanProviderLenderFK
        {
            get {
                // Same lazy pattern, keyed on LenderFK against the provider table.
                return LenderFK < 1 ? null :
                    _lender ?? (_lender = DTO.LoanProvider_X("SELECT * FROM tbLoanProvider WHERE EntryID = " + LenderFK).FirstOrDefault());
            }
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("DirectLoanRequestCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get {
                // Only null skips the query here, so a CurrencyFK of 0 still runs the SELECT,
                // which presumably finds no row and returns null.
                return CurrencyFK == null ? null :
                    _currency ?? (_currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault());
            }
        }
        [InverseProperty("DirectLoanRequestRepmtFrequencyFKs")]
        [ForeignKey("RepmtFrequencyFK")]
        public virtual Frequency FrequencyRepmtFrequencyFK
        {
            get {
                // Same lazy pattern, keyed on RepmtFrequencyFK.
                return RepmtFrequencyFK < 1 ? null :
                    _repmtFrequency ?? (_repmtFrequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + RepmtFrequencyFK).FirstOrDefault());
            }
        }
        [InverseProperty("DirectLoanRequestCorporateBorrowers")]
        [ForeignKey("CorporateBorrower")]
        public virtual Corporate CorporateCorporateBorrower
        {
            get {
                // Nullable key, so the null check replaces the "< 1" test used by the int keys.
                return CorporateBorrower == null ? null :
                    _corporateBorrower ?? (_corporateBorrower = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateBorrower).FirstOrDefault());
            }
        }
        [ForeignKey("ReviewedBy")]
        [InverseProperty("DirectLoanRequestReviewedBys")]
        public virtual Noncorporate NoncorporateReviewedBy
        {
            get {
                // Uses the same table as Borrower but its own cache field, so a person who is both
                // borrower and reviewer is loaded twice.
                return ReviewedBy == null ? null :
                    _reviewer ?? (_reviewer = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReviewedBy).FirstOrDefault());
            }
        }
        [ForeignKey("ApprovedBy")]
        [InverseProperty("DirectLoanRequestApprovedBys")]
        public virtual Noncorporate NoncorporateApprovedBy
        {
            get {
                // Has its own cache, separate from the reviewer and the borrower.
                return ApprovedBy == null ? null :
                    _approver ?? (_approver = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ApprovedBy).FirstOrDefault());
            }
        }
        [ForeignKey("DisbursementFK")]
        [InverseProperty("DirectLoanRequestDisbursementFKs")]
        public virtual IcePayment IcePaymentDisbursementFK
        {
            get {
                // Loads the payment row referenced by DisbursementFK, cached like the other
                // parents.
                return DisbursementFK == null ? null :
                    _disbursement ?? (_disbursement = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + DisbursementFK).FirstOrDefault());
            }
        }
        #endregion Foreign Keys

        #endregion Methods
        #region CallWebService

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends the search text through Utils.valNull and then URL-encodes it. The page values
            // are formatted with the invariant culture, so the digits and sign do not depend on
            // the server's culture. "1" is passed as the second argument for both session lookups.
            return  $"{Utils.GetConfigValue("DataServiceURI")}?storedProc={SysDataSP}&userID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "1")}&query={HttpUtility.UrlEncode(Utils.valNull(search))}&pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Same base URL as ALL, plus an action and the anchoring id. The four row methods
            // differ only in the action value.
            return  $"{Utils.GetConfigValue("DataServiceURI")}?storedProc={SysDataSP}&userID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "1")}&query={HttpUtility.UrlEncode(Utils.valNull(search))}&action=rowFirst&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return  $"{Utils.GetConfigValue("DataServiceURI")}?storedProc={SysDataSP}&userID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "1")}&query={HttpUtility.UrlEncode(Utils.valNull(search))}&action=rowLast&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return  $"{Utils.GetConfigValue("DataServiceURI")}?storedProc={SysDataSP}&userID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "1")}&query={HttpUtility.UrlEncode(Utils.valNull(search))}&action=rowPrevious&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return  $"{Utils.GetConfigValue("DataServiceURI")}?storedProc={SysDataSP}&userID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "1")}&query={HttpUtility.UrlEncode(Utils.valNull(search))}&action=rowNext&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion

        /// <summary>
        /// These five properties sit outside the database region and are not marked NotMapped. They
        /// are never written by ToStringUrlParameters, so they are absent from every text form.
        /// </summary>
        public DateTime? DateDeclined { get; set; }
        public int? LoanRequestStatusesFK { get; set; }
        public string LoanTypeFK { get; set; }
        public decimal? AmountGranted { get; set; }
        public decimal? AmountRequested { get; set; }
    }
}
