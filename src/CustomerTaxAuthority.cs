using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table(name:"tbCustomerTaxAuthority", Schema = "dbo")]
	public partial class CustomerTaxAuthority
	{
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public string _ModelName => "CustomerTaxAuthority"; public string _TableName => "tbCustomerTaxAuthority"; public string _SelectSQL => "[spCRUD_tbCustomerTaxAuthority]";
		#endif

		/// <summary> Returns contents of the object as a string. </summary>
		/// <returns> The <see cref="string" />. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public override string ToString() {
		   return ToStringUrlParameters().Replace("?","").Replace("&","; ").Replace("=", ": ");
		}
		#endif
		/// <summary> The parents are added to the returned value if  withParents id true. </summary>
		/// <param name="withParents"> The with parents. </param>
		/// <returns> The <see cref="string" />. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","，").Replace("\"", "").Replace("{", "").Replace("}","");
		}
		#endif
		/// <summary> The ToString but with URL Parameters instead of name/value OR Name: Value Pairs. </summary>
		/// <param name="withParents"> The with parents. </param>
		/// <returns> The <see cref="string" />. </returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $@"?{
		(EntryID >= 1 ? "EntryID="+EntryID.ToString()+"&" : "")}{
		(CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK={" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "}&" : "CustomerFK=" + CustomerFK.ToString() +"&" )}{
		(!TaxAuthorityFK.HasValue ? "" : withParents ? "TaxAuthorityTaxAuthorityFK={" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "}&" : "TaxAuthorityFK=" + TaxAuthorityFK.ToString() +"&" )}{
		(!TaxTypeFK.HasValue ? "" : withParents ? "TaxTypeTaxTypeFK={" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "}&" : "TaxTypeFK=" + TaxTypeFK.ToString() +"&" )}{
		(!DateStarted.HasValue ? "" : "DateStarted=" + DateStarted.ToString() +"&")}{
		(!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() +"&")}{
		(string.IsNullOrEmpty(TaxID) ? "" : "TaxID=" + TaxID + "&")}{
		(string.IsNullOrEmpty(TaxID2) ? "" : "TaxID2=" + TaxID2 + "&")}{
		(string.IsNullOrEmpty(TaxID3) ? "" : "TaxID3=" + TaxID3 + "&")}{
		(string.IsNullOrEmpty(TaxID4) ? "" : "TaxID4=" + TaxID4 + "&")}{
		(string.IsNullOrEmpty(TaxID5) ? "" : "TaxID5=" + TaxID5 + "&")}{
		(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")}{
		(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() +"&")}{
		(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() +"&")}{
		(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() +"&")}{
		(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() +"&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&{
		(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")}SysLogs=[]";
		}
		/// <summary> Returns an Enumerator that iterates through the value(s). </summary>
		/// <returns> A string that contains the key(s). </returns>
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?","").Replace("&SysLogs=[]","").Replace("&","; ");
		}
		/// <summary> Gets a BenefitInKind enumerable object of the values row from BenefitInKind indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A BenefitInKind enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<BenefitInKind>> BenefitInKindCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.BenefitInKind_X($@"SELECT * FROM tbBenefitInKind WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a CustomerTaxAgent enumerable object of the values row from CustomerTaxAgent indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A CustomerTaxAgent enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<CustomerTaxAgent>> CustomerTaxAgentCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.CustomerTaxAgent_X($@"SELECT * FROM tbCustomerTaxAgent WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a CustomerTaxAuthorityAttachment enumerable object of the values row from CustomerTaxAuthorityAttachment indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A CustomerTaxAuthorityAttachment enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachmentCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.CustomerTaxAuthorityAttachment_X($@"SELECT * FROM tbCustomerTaxAuthorityAttachment WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a JobTax enumerable object of the values row from JobTax indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A JobTax enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<JobTax>> JobTaxCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.JobTax_X($@"SELECT * FROM tbJobTax WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a PayrollFiling enumerable object of the values row from PayrollFiling indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A PayrollFiling enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<PayrollFiling>> PayrollFilingCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.PayrollFiling_X($@"SELECT * FROM tbPayrollFiling WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxAudit enumerable object of the values row from TaxAudit indexed by the TaxAuthorityFK reference column </summary>
		/// <returns> A TaxAudit enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxAudit>> TaxAuditCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxAudit_X($@"[TaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxClearance enumerable object of the values row from TaxClearance indexed by the TaxAuthorityFK reference column </summary>
		/// <returns> A TaxClearance enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxClearance>> TaxClearanceCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxClearance_X($@"[TaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxFiling enumerable object of the values row from TaxFiling indexed by the TaxAuthorityFK reference column </summary>
		/// <returns> A TaxFiling enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxFiling>> TaxFilingCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxFiling_X($@"[TaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxNotice enumerable object of the values row from TaxNotice indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxNotice enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxNotice>> TaxNoticeCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxNotice_X($@"SELECT * FROM tbTaxNotice WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxPayerCategory enumerable object of the values row from TaxPayerCategory indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxPayerCategory enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxPayerCategory>> TaxPayerCategoryCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxPayerCategory_X($@"SELECT * FROM tbTaxPayerCategory WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxPaymentExpected enumerable object of the values row from TaxPaymentExpected indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxPaymentExpected enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxPaymentExpected>> TaxPaymentExpectedCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxPaymentExpected_X($@"SELECT * FROM tbTaxPaymentExpected WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxPaymentFromAudit enumerable object of the values row from TaxPaymentFromAudit indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxPaymentFromAudit enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxPaymentFromAudit_X($@"SELECT * FROM tbTaxPaymentFromAudit WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxPaymentTrendAnnual enumerable object of the values row from TaxPaymentTrendAnnual indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxPaymentTrendAnnual enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnualCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxPaymentTrendAnnual_X($@"SELECT * FROM tbTaxPaymentTrendAnnual WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxPaymentTrendMonthly enumerable object of the values row from TaxPaymentTrendMonthly indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxPaymentTrendMonthly enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthlyCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxPaymentTrendMonthly_X($@"SELECT * FROM tbTaxPaymentTrendMonthly WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxRegistrationProcessing enumerable object of the values row from TaxRegistrationProcessing indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxRegistrationProcessing enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxRegistrationProcessing>> TaxRegistrationProcessingTaxRegistrationFKs(string sqlFilter = "") {
			return await DTO.TaxRegistrationProcessing_X($@"SELECT * FROM tbTaxRegistrationProcessing WHERE [TaxRegistrationFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a TaxRegistrationProcessingException enumerable object of the values row from TaxRegistrationProcessingException indexed by the CustomerTaxAuthorityFK reference column </summary>
		/// <returns> A TaxRegistrationProcessingException enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<TaxRegistrationProcessingException>> TaxRegistrationProcessingExceptionCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.TaxRegistrationProcessingException_X($@"SELECT * FROM tbTaxRegistrationProcessingException WHERE [CustomerTaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		/// <summary> Gets a VatFiling enumerable object of the values row from VatFiling indexed by the TaxAuthorityFK reference column </summary>
		/// <returns> A VatFiling enumerable list of object items. </returns>
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		public virtual async Task<ICollection<VatFiling>> VatFilingCustomerTaxAuthorityFKs(string sqlFilter = "") {
			return await DTO.VatFiling_X($@"[TaxAuthorityFK] = {EntryID}{(sqlFilter.StartsWith("AND") ? sqlFilter : "")}");
		}
		#endif
		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerTaxAuthorityCustomerFKs")]
		/// <summary> Gets or sets the Customer row of data when requested using entity.Customer </summary>
		public virtual Customer CustomerCustomerFK {
			get {
				return CustomerFK >= 1 ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X($@"SELECT * FROM tbCustomer WHERE [EntryID] = {CustomerFK}").FirstOrDefault()) : null;
			}
			set {
				_CustomerCustomerFK = value;
			}
		}
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		private Customer _CustomerCustomerFK;
		#endif
		[ForeignKey("TaxAuthorityFK")]
		[InverseProperty("CustomerTaxAuthorityTaxAuthorityFKs")]
		/// <summary> Gets or sets the TaxAuthority row of data when requested using entity.TaxAuthority </summary>
		public virtual TaxAuthority TaxAuthorityTaxAuthorityFK {
			get {
				return TaxAuthorityFK.HasValue ? _TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X($@"SELECT * FROM tbTaxAuthority WHERE [EntryID] = {TaxAuthorityFK}").FirstOrDefault()) : null;
			}
			set {
				_TaxAuthorityTaxAuthorityFK = value;
			}
		}
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		private TaxAuthority _TaxAuthorityTaxAuthorityFK;
		#endif
		[ForeignKey("TaxTypeFK")]
		[InverseProperty("CustomerTaxAuthorityTaxTypeFKs")]
		/// <summary> Gets or sets the TaxType row of data when requested using entity.TaxType </summary>
		public virtual TaxType TaxTypeTaxTypeFK {
			get {
				return TaxTypeFK.HasValue ? _TaxTypeTaxTypeFK ?? (_TaxTypeTaxTypeFK = DTO.TaxType_X($@"SELECT * FROM tbTaxType WHERE [EntryID] = {TaxTypeFK}").FirstOrDefault()) : null;
			}
			set {
				_TaxTypeTaxTypeFK = value;
			}
		}
		#if REPEAT // built in CustomerTaxAuthority.Mapped.cs
		private TaxType _TaxTypeTaxTypeFK;
		#endif
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $@", @Search={Utils.valNull(search)}, @Action='ALL', @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $@", @Search={Utils.valNull(search)}, @Action='FIRST', @ID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $@", @Search={Utils.valNull(search)}, @Action='LAST', @ID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $@", @Search={Utils.valNull(search)}, @Action='PREV', @ID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $@", @Search={Utils.valNull(search)}, @Action='NEXT', @ID={id.ToString(CultureInfo.InvariantCulture)}";
		}
	}
}
