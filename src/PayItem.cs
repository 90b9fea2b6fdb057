using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in X.DTO.PayItem.cs
	[Table("tbPayItem",Schema="dbo")]
	#endif
	public partial class PayItem
	{
		#region constructors
        public PayItem()
        {
        }
		#endregion

		#region tormodel properties ie db > cs
		#if REPEAT // built in X.DTO.PayItem.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[MaxLength(50)]
		[Display(Name = "Pay Item Name")]
		[Required]
		public string PayItemName { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Required]
		[Display(Name = "Taxable?")]
		public bool IsTaxable { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Required]
		[Display(Name = "Deduction?")]
		public bool IsDeduction { get; set; }
		#endif

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Parent")]
		[ForeignKey("PayItemParentFK")]
		public int? ParentFK { get; set; }

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Parent Percent")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.0000}")]
		public decimal? ParentPercent { get; set; }
		#endif

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Frequency")]
		public int? FrequencyFK { get; set; }

		#if REPEAT // built in X.DTO.PayItem.cs
		[Required]
		[Display(Name = "Mandatory?")]
		public bool IsMandatory { get; set; }
		#endif

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Account Chart")]
		public int? AccountChartFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Customer Bank Account")]
		public int? CustomerBankAccountFK { get; set; }

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month01?")]
		[Required]
		public bool IsPaidInMonth01 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month02?")]
		[Required]
		public bool IsPaidInMonth02 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month03?")]
		[Required]
		public bool IsPaidInMonth03 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month04?")]
		[Required]
		public bool IsPaidInMonth04 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month05?")]
		[Required]
		public bool IsPaidInMonth05 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month06?")]
		[Required]
		public bool IsPaidInMonth06 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month07?")]
		[Required]
		public bool IsPaidInMonth07 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month08?")]
		[Required]
		public bool IsPaidInMonth08 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month09?")]
		[Required]
		public bool IsPaidInMonth09 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month10?")]
		[Required]
		public bool IsPaidInMonth10 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month11?")]
		[Required]
		public bool IsPaidInMonth11 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month12?")]
		[Required]
		public bool IsPaidInMonth12 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid In Month13?")]
		[Required]
		public bool IsPaidInMonth13 { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Paid By Schedule?")]
		[Required]
		public bool IsPaidBySchedule { get; set; }
		#endif

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Currency")]
		public int? CurrencyFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Posting Chart")]
		public int? PostingChartFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		[Display(Name = "Excluded?")]
		[Required]
		public bool IsExcluded { get; set; }

		[Display(Name = "Approval Required?")]
		[Required]
		public bool IsApprovalRequired { get; set; }

		[Display(Name = "Allow Zero")]
		[Required]
		public bool AllowZero { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Deduction Beneficiary Obkects")]
		public int? DeductionBeneficiaryObkectsFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Deduction Beneficiary Customer")]
		public int? DeductionBeneficiaryCustomerFK { get; set; }

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Date Started")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Required]
		public DateTime DateStarted { get; set; }
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[Display(Name = "Date Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateStopped { get; set; }
		#endif

		#endregion
		
		#region webmodel codegen
		public string _ModelName { get { return "PayItem"; } } 
		public string _TableName { get { return "tbPayItem"; } } 
		public string _SelectSQL { get { return "SELECT EntryID,PayItemName,IsTaxable,IsDeduction,ParentFK,ParentPercent,FrequencyFK,IsMandatory,AccountChartFK,CustomerBankAccountFK,IsPaidInMonth01,IsPaidInMonth02,IsPaidInMonth03,IsPaidInMonth04,IsPaidInMonth05,IsPaidInMonth06,IsPaidInMonth07,IsPaidInMonth08,IsPaidInMonth09,IsPaidInMonth10,IsPaidInMonth11,IsPaidInMonth12,IsPaidInMonth13,IsPaidBySchedule,CurrencyFK,PostingChartFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,IsExcluded,IsApprovalRequired,AllowZero,DeductionBeneficiaryObkectsFK,DeductionBeneficiaryCustomerFK,DateStarted,DateStopped FROM [tbPayItem] ";} }

		private PayItem _payItemParentFK;
		private Frequency _frequencyFrequencyFK;
		private GLChart _glChartAccountChartFK;
		private CustomerBankAccount _customerBankAccountCustomerBankAccountFK;
		private Currency _currencyCurrencyFK;
		private PostingChart _postingChartPostingChartFK;
		private Objects _objectsDeductionBeneficiaryObkectsFK;
		private Customer _customerDeductionBeneficiaryCustomerFK;

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("ParentFK")]
		[InverseProperty("PayItemParentFKs")]
		public virtual PayItem PayItemParentFK {
			get{
				return ParentFK==null?null:(_payItemParentFK ?? (_payItemParentFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID="+ParentFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("FrequencyFK")]
		[InverseProperty("PayItemFrequencyFKs")]
		public virtual Frequency FrequencyFrequencyFK {
			get{
				return FrequencyFK==null?null:(_frequencyFrequencyFK ?? (_frequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID="+FrequencyFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("AccountChartFK")]
		[InverseProperty("PayItemAccountChartFKs")]
		public virtual GLChart GLChartAccountChartFK {
			get{
				return AccountChartFK==null?null:(_glChartAccountChartFK ?? (_glChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID="+AccountChartFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("PayItemCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK {
			get{
				return CustomerBankAccountFK==null?null:(_customerBankAccountCustomerBankAccountFK ?? (_customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID="+CustomerBankAccountFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("PayItemCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK {
			get{
				return CurrencyFK==null?null:(_currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID="+CurrencyFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("PostingChartFK")]
		[InverseProperty("PayItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK {
			get{
				return PostingChartFK==null?null:(_postingChartPostingChartFK ?? (_postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID="+PostingChartFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("DeductionBeneficiaryObkectsFK")]
		[InverseProperty("PayItemDeductionBeneficiaryObkectsFKs")]
		public virtual Objects ObjectsDeductionBeneficiaryObkectsFK {
			get{
				return DeductionBeneficiaryObkectsFK==null?null:(_objectsDeductionBeneficiaryObkectsFK ?? (_objectsDeductionBeneficiaryObkectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID="+DeductionBeneficiaryObkectsFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		#if REPEAT // built in X.DTO.PayItem.cs
		[ForeignKey("DeductionBeneficiaryCustomerFK")]
		[InverseProperty("PayItemDeductionBeneficiaryCustomerFKs")]
		public virtual Customer CustomerDeductionBeneficiaryCustomerFK {
			get{
				return DeductionBeneficiaryCustomerFK==null?null:(_customerDeductionBeneficiaryCustomerFK ?? (_customerDeductionBeneficiaryCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID="+DeductionBeneficiaryCustomerFK.ToString()).FirstOrDefault()));
			}
		}
		#endif
		#endregion

		#region sp-ed crud
		private static string _SysDataSP = "hrmResourcesPayItemFind";
		public static string SysDataSP {
			private get { return _SysDataSP;}
			set { _SysDataSP = value;}
		}
		#if REPEAT // built in X.DTO.PayItem.cs
		public static string ALL(String search="",int pageNo=1, int pageSize=25) {
			return "exec " + SysDataSP  + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"+Utils.valNull(search)+","+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";}
		public static string RowFirst(Int32 id, String search="") {
			return "exec " + SysDataSP  + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"+Utils.valNull(search)+","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",1";}
		public static string RowLast(Int32 id, String search="") {
			return "exec " + SysDataSP  + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"+Utils.valNull(search)+","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",2";}
		public static string RowPrevious(Int32 id, String search="") {
			return "exec " + SysDataSP  + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"+Utils.valNull(search)+","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",3";}
		public static string RowNext(Int32 id, String search="") {
			return "exec " + SysDataSP  + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',"+Utils.valNull(search)+","+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",4";}
		#endif
		#endregion
		
		#region "toString adnd folder json altforeignkey webmodel returned"
		#if REPEAT // built in X.DTO.PayItem.cs
		public override string ToString() {
			return ToStringUrlParameters( withParents: false).Replace("[start]", "{").Replace("[end]", "}").Replace("|", "&");
		}
		public string ToStringJson( bool withParents = true) {
			return ToStringUrlParameters( withParents: withParents).Replace("[start]", "{").Replace("[end]", "}").Replace(",\"selected\":false,\"foreigners\":[]", "").Replace("ascending", "asc").Replace("descending", "desc");
		}
		#endif
		
		#if REPEAT // built in X.DTO.PayItem.cs
		public string ToStringUrlParameters( bool withParents = false) {
			return "[start]"+"EntryID="+(EntryID<1?"":EntryID.ToString())+(string.IsNullOrEmpty(PayItemName)?"":"|PayItemName="+PayItemName)+"|IsTaxable="+IsTaxable+"|IsDeduction="+IsDeduction+(ParentFK==null?"":withParents?"|ParentFK="+PayItemParentFK.ToStringUrlParameters(withParents)+"":"|ParentFK="+ParentFK.ToString())+(ParentPercent==null?"":"|ParentPercent="+ParentPercent.ToString())+(FrequencyFK==null?"":withParents?"|FrequencyFK="+FrequencyFrequencyFK.ToStringUrlParameters(withParents)+"":"|FrequencyFK="+FrequencyFK.ToString())+"|IsMandatory="+IsMandatory+(AccountChartFK==null?"":withParents?"|AccountChartFK="+GLChartAccountChartFK.ToStringUrlParameters(withParents)+"":"|AccountChartFK="+AccountChartFK.ToString())+(CustomerBankAccountFK==null?"":withParents?"|CustomerBankAccountFK="+CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)+"":"|CustomerBankAccountFK="+CustomerBankAccountFK.ToString())+"|IsPaidInMonth01="+IsPaidInMonth01+"|IsPaidInMonth02="+IsPaidInMonth02+"|IsPaidInMonth03="+IsPaidInMonth03+"|IsPaidInMonth04="+IsPaidInMonth04+"|IsPaidInMonth05="+IsPaidInMonth05+"|IsPaidInMonth06="+IsPaidInMonth06+"|IsPaidInMonth07="+IsPaidInMonth07+"|IsPaidInMonth08="+IsPaidInMonth08+"|IsPaidInMonth09="+IsPaidInMonth09+"|IsPaidInMonth10="+IsPaidInMonth10+"|IsPaidInMonth11="+IsPaidInMonth11+"|IsPaidInMonth12="+IsPaidInMonth12+"|IsPaidInMonth13="+IsPaidInMonth13+"|IsPaidBySchedule="+IsPaidBySchedule+(CurrencyFK==null?"":withParents?"|CurrencyFK="+CurrencyCurrencyFK.ToStringUrlParameters(withParents)+"":"|CurrencyFK="+CurrencyFK.ToString())+(PostingChartFK==null?"":withParents?"|PostingChartFK="+PostingChartPostingChartFK.ToStringUrlParameters(withParents)+"":"|PostingChartFK="+PostingChartFK.ToString())+(CreatedBy==null?"":"|CreatedBy="+CreatedBy.ToString())+(CreatedOn==null?"":"|CreatedOn="+CreatedOn.ToString())+(UpdatedBy==null?"":"|UpdatedBy="+UpdatedBy.ToString())+(UpdatedOn==null?"":"|UpdatedOn="+UpdatedOn.ToString())+"|IsDeleted="+IsDeleted+"|SysRowVersion="+SysRowVersion.ToString()+(string.IsNullOrEmpty(SysRef)?"":"|SysRef="+SysRef)+"|IsExcluded="+IsExcluded+"|IsApprovalRequired="+IsApprovalRequired+"|AllowZero="+AllowZero+(DeductionBeneficiaryObkectsFK==null?"":withParents?"|DeductionBeneficiaryObkectsFK="+ObjectsDeductionBeneficiaryObkectsFK.ToStringUrlParameters(withParents)+"":"|DeductionBeneficiaryObkectsFK="+DeductionBeneficiaryObkectsFK.ToString())+(DeductionBeneficiaryCustomerFK==null?"":withParents?"|DeductionBeneficiaryCustomerFK="+CustomerDeductionBeneficiaryCustomerFK.ToStringUrlParameters(withParents)+"":"|DeductionBeneficiaryCustomerFK="+DeductionBeneficiaryCustomerFK.ToString())+"|DateStarted="+DateStarted.ToString()+(DateStopped==null?"":"|DateStopped="+DateStopped.ToString())+"[end]";
		}
		#endif
		
		#if REPEAT // built in X.DTO.PayItem.cs
		public string ToStringUrl() {
			return ToStringUrlParameters(withParents: false ).Replace("[start]", "").Replace("[end]", "").Replace("|", "&");
		}
		#endif
		#endregion
		
		
		#region "child objects webmodel returned using folder sql only"
		#if REPEAT // built in X.DTO.PayItem.cs
		public virtual async Task<ICollection<EmployeeSuspended>> EmployeeSuspendedPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.EmployeeSuspended("select * from [tbEmployeeSuspended] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<IcePayment>> IcePaymentPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.IcePayment("select * from [tbICEPayment] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<LoanPurpose>> LoanPurposePayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.LoanPurpose("select * from [tbLoanPurpose] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayGradeAmount>> PayGradeAmountPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayGradeAmount("select * from [tbPayGradeAmount] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayGradeEmployee>> PayGradeEmployeePayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayGradeEmployee("select * from [tbPayGradeEmployee] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayHistory>> PayHistoryPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayHistory("select * from [tbPayHistory] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayHistoryPreviousYearsArrears("select * from [tbPayHistoryPreviousYearsArrears] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayHistoryRemittance>> PayHistoryRemittancePayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayHistoryRemittance("select * from [tbPayHistoryRemittance] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayHistoryStaging>> PayHistoryStagingPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayHistoryStaging("select * from [tbPayHistoryStaging] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayItem>> PayItemParentFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayItem("select * from [tbPayItem] where ParentFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayItemApproval>> PayItemApprovalPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayItemApproval("select * from [tbPayItemApproval] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayItemDeductionBeneficiary("select * from [tbPayItemDeductionBeneficiary] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryParentPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayItemDeductionBeneficiary("select * from [tbPayItemDeductionBeneficiary] where ParentPayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayItemSchedule>> PayItemSchedulePayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayItemSchedule("select * from [tbPayItemSchedule] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayrollPaymentInstruction("select * from [tbPayrollPaymentInstruction] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayrollServiceItem>> PayrollServiceItemPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayrollServiceItem("select * from [tbPayrollServiceItem] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayrollServicePaymentInstruction("select * from [tbPayrollServicePaymentInstruction] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembersPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.PayrollServiceRecurringMembers("select * from [tbPayrollServiceRecurringMembers] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<StaffLoanRepayment>> StaffLoanRepaymentPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.StaffLoanRepayment("select * from [tbStaffLoanRepayment] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPayItemFKs(string sqlFilter=""){
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))sqlFilter = " AND " + sqlFilter;
			return  await DTO.StaffLoanRepmt("select * from [tbStaffLoanRepmt] where PayItemFK=" + EntryID.ToString() + sqlFilter+" ");
		}
		#endif
		#endregion
	}
}
