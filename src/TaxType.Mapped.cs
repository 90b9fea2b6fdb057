using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbTaxType", Schema = "dbo")]
    public partial class TaxType {
		public TaxType() {}
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID {
			get; set; }
		[Required]
		[MaxLength(150)]
		[Display(Name = "Tax Type Name")]
		public string TaxTypeName { get; set; }
		[Display(Name = "Payment Frequency")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("FrequencyPaymentFrequencyFK")]
		public int PaymentFrequencyFK { get; set; }
		[Required]
		[Display(Name = "Paid By Corporate?")]
		public bool IsPaidByCorporate { get; set; }
		[Required]
		[Display(Name = "Paid By Noncorporate?")]
		public bool IsPaidByNoncorporate { get; set; }
		[Required]
		[Display(Name = "Paid To State?")]
		public bool IsPaidToState { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Account Chart")]
		public int? AccountChartFK { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		[Required]
		[Display(Name = "Paid To Local?")]
		public bool IsPaidToLocal { get; set; }
		[Required]
		[Display(Name = "Paid To Federal?")]
		public bool IsPaidToFederal { get; set; }
		public string _ModelName {
			get { return "TaxType"; }
		}
		public string _TableName {
			get { return "dbo.tbTaxType"; }
		}
		public string _SelectSQL {
			get {
				return @"
Select 
			 tbTaxType.EntryID
			,tbTaxType.TaxTypeName
			,tbTaxType.PaymentFrequencyFK
			,tbTaxType.IsPaidByCorporate
			,tbTaxType.IsPaidByNoncorporate
			,tbTaxType.IsPaidToState
			,tbTaxType.AccountChartFK
			,tbTaxType.CreatedBy
			,tbTaxType.CreatedOn
			,tbTaxType.UpdatedBy
			,tbTaxType.UpdatedOn
			,tbTaxType.IsDeleted
			,tbTaxType.SysRowVersion
			,tbTaxType.SysRef
			,tbTaxType.IsPaidToLocal
			,tbTaxType.IsPaidToFederal

From 
			dbo.tbTaxType";
				}
		}
		#if REPEAT // built in TaxType.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("?", "&").Replace(":", "=").Replace("/", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("?", "&").Replace(":", "=").Replace("frm", "ErpWeb").Replace(".asp", "").Replace(".aspx", "");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return @"/" +
			 (EntryID < 1 ? "" : "?EntryID:" + EntryID.ToString() + "/") +
			 (string.IsNullOrEmpty(TaxTypeName) ? "" : "TaxTypeName:" + TaxTypeName + "/") +
			 (PaymentFrequencyFK < 1 ? "" : withParents ? FrequencyPaymentFrequencyFK.ToStringUrlParameters(withParents) + "/" : "PaymentFrequencyFK:" + PaymentFrequencyFK.ToString() + "/") +
			"IsPaidByCorporate:" + IsPaidByCorporate.ToString() + "/" +
			"IsPaidByNoncorporate:" + IsPaidByNoncorporate.ToString() + "/" +
			"IsPaidToState:" + IsPaidToState.ToString() + "/" +
			 (!AccountChartFK.HasValue ? "" : withParents ? GLChartAccountChartFK.ToStringUrlParameters(withParents) + "/" : "AccountChartFK:" + AccountChartFK.ToString() + "/") +
			 (!CreatedBy.HasValue ? "CreatedBy:/" : "CreatedBy:" + CreatedBy.ToString() + "/") +
			 (!CreatedOn.HasValue ? "CreatedOn:/" : "CreatedOn:" + CreatedOn.ToString() + "/") +
			 (!UpdatedBy.HasValue ? "UpdatedBy:/" : "UpdatedBy:" + UpdatedBy.ToString() + "/") +
			 (!UpdatedOn.HasValue ? "UpdatedOn:/" : "UpdatedOn:" + UpdatedOn.ToString() + "/") +
			"IsDeleted:" + IsDeleted.ToString() + "/" +
			"SysRowVersion:" + SysRowVersion.ToString() + "/" +
			 (string.IsNullOrEmpty(SysRef) ? "SysRef:/" : "SysRef:" + SysRef + "/") +
			"IsPaidToLocal:" + IsPaidToLocal.ToString() + "/" +
			"IsPaidToFederal:" + IsPaidToFederal.ToString() + "/" +
			"";
		}
		#endif
		public string ToStringUrl() {
			string _Params = ToStringUrlParameters();
			return _Params.Replace("?", "").Replace("EntryID:", "").Replace("/", "");
		}
		public virtual async Task<ICollection<AccountTax>> AccountTaxTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<AccountTax> _AccountTaxTaxTypeFKs = await DTO.AccountTax("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _AccountTaxTaxTypeFKs;
		}
		public virtual async Task<ICollection<BillItemTax>> BillItemTaxTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<BillItemTax> _BillItemTaxTaxTypeFKs = await DTO.BillItemTax("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _BillItemTaxTaxTypeFKs;
		}
		public virtual async Task<ICollection<CustomerTaxAuthority>> CustomerTaxAuthorityTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<CustomerTaxAuthority> _CustomerTaxAuthorityTaxTypeFKs = await DTO.CustomerTaxAuthority("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _CustomerTaxAuthorityTaxTypeFKs;
		}
		public virtual async Task<ICollection<EmployeeTaxAuthority>> EmployeeTaxAuthorityTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<EmployeeTaxAuthority> _EmployeeTaxAuthorityTaxTypeFKs = await DTO.EmployeeTaxAuthority("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _EmployeeTaxAuthorityTaxTypeFKs;
		}
		public virtual async Task<ICollection<JobTax>> JobTaxTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<JobTax> _JobTaxTaxTypeFKs = await DTO.JobTax("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _JobTaxTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxPaymentExpected>> TaxPaymentExpectedTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxPaymentExpected> _TaxPaymentExpectedTaxTypeFKs = await DTO.TaxPaymentExpected("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxPaymentExpectedTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxPaymentFromAudit>> TaxPaymentFromAuditTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxPaymentFromAudit> _TaxPaymentFromAuditTaxTypeFKs = await DTO.TaxPaymentFromAudit("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxPaymentFromAuditTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnualTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxPaymentTrendAnnual> _TaxPaymentTrendAnnualTaxTypeFKs = await DTO.TaxPaymentTrendAnnual("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxPaymentTrendAnnualTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthlyTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxPaymentTrendMonthly> _TaxPaymentTrendMonthlyTaxTypeFKs = await DTO.TaxPaymentTrendMonthly("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxPaymentTrendMonthlyTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxRate>> TaxRateTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxRate> _TaxRateTaxTypeFKs = await DTO.TaxRate("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxRateTaxTypeFKs;
		}
		public virtual async Task<ICollection<TaxRemittanceAccount>> TaxRemittanceAccountTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<TaxRemittanceAccount> _TaxRemittanceAccountTaxTypeFKs = await DTO.TaxRemittanceAccount("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _TaxRemittanceAccountTaxTypeFKs;
		}
		public virtual async Task<ICollection<UserTaxAuthority>> UserTaxAuthorityTaxTypeFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = "WHERE " + sqlFilter; }
			List<UserTaxAuthority> _UserTaxAuthorityTaxTypeFKs = await DTO.UserTaxAuthority("EXEC dbo.AfterLogin " + "@ParentID = " + EntryID.ToString() + sqlFilter + ";");
			return _UserTaxAuthorityTaxTypeFKs;
		}
		private static string _SysDataSP = "dbo.spUI_TaxType";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in TaxType_Ext.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + TaxType.SysDataSP + " 'All'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",N" + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "Exec " + TaxType.SysDataSP + " 'First'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",N" + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "Exec " + TaxType.SysDataSP + " 'Last'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",N" + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "Exec " + TaxType.SysDataSP + " 'Previous'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",N" + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "Exec " + TaxType.SysDataSP + " 'Next'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",N" + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		[ForeignKey("PaymentFrequencyFK")]
		[InverseProperty("TaxTypePaymentFrequencyFKs")]
		public virtual Frequency FrequencyPaymentFrequencyFK {
			get {
				if (PaymentFrequencyFK < 1) {
					return null;
				}
				if (_FrequencyPaymentFrequencyFK == null) { _FrequencyPaymentFrequencyFK = DTO.Frequency_X("EXEC dbo.AfterLogin @FilterSQL = ';Where EntryID = " + PaymentFrequencyFK.ToString() + "'").FirstOrDefault(); }
				return _FrequencyPaymentFrequencyFK;
			}
		}
		private Frequency _FrequencyPaymentFrequencyFK;
		[ForeignKey("AccountChartFK")]
		[InverseProperty("TaxTypeAccountChartFKs")]
		public virtual GLChart GLChartAccountChartFK {
			get {
				if (AccountChartFK == null) {
					return null;
				}
				if (_GLChartAccountChartFK == null) { _GLChartAccountChartFK = DTO.GLChart_X("EXEC dbo.AfterLogin @FilterSQL = ';Where EntryID = " + AccountChartFK.ToString() + "'").FirstOrDefault(); }
				return _GLChartAccountChartFK;
			}
		}
		private GLChart _GLChartAccountChartFK;
	}
}
