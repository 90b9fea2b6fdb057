using System;
using System.Globalization;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Security.Permissions;
using ErpWeb.Services.MyCode;
using System.Linq;

namespace ErpWeb.Services.Models
{
	[Table("tbJobTax", Schema = "dbo")]
	public partial class JobTax
	{

		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int jobFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int taxTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? customerTaxAuthorityFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? taxAuthorityFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String customerTaxID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal taxRate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? currencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime transDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String reference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String sysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? costAllocation;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? itemCount;

		private Job job;
		private TaxType taxType;
		private CustomerTaxAuthority customerTaxAuthority;
		private TaxAuthority taxAuthority;
		private Currency currency;
		private Job costAllocationJob;
		#endregion Fields

		#region Constructors
		public JobTax()
		{
		}

		#endregion Constructors

		#region Properties

		private static string sysDataSP = "dbo.pJobTax_ByJob";

		public string _ModelName
		{
			get
			{
				return "JobTax";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbJobTax";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "Select * from JobTaxs";
			}
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=undefined", "=1").Replace("=null", "=0").Replace("ಡ", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=undefined", "=1").Replace("=null", "=0").Replace("=&", "=0&").Replace("=ಡ", "=").Replace("&&", "&");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string rtn = "";
			rtn += "ಡ";
			rtn += (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "ಡ");
			rtn += (JobFK < 1 ? "" : withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "ಡ" : "JobFK=" + JobFK.ToString() + "ಡ");
			rtn += (TaxTypeFK < 1 ? "" : withParents ? "TaxTypeTaxTypeFK=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "ಡ" : "TaxTypeFK=" + TaxTypeFK.ToString() + "ಡ");
			rtn += (!CustomerTaxAuthorityFK.HasValue ? "" : withParents ? "CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "ಡ" : "CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK.ToString() + "ಡ");
			rtn += (!TaxAuthorityFK.HasValue ? "" : withParents ? "TaxAuthorityTaxAuthorityFK=" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "ಡ" : "TaxAuthorityFK=" + TaxAuthorityFK.ToString() + "ಡ");
			rtn += (string.IsNullOrEmpty(CustomerTaxID) ? "" : "CustomerTaxID=" + CustomerTaxID + "ಡ");
			rtn += (TaxRate < (decimal)1.0 ? "" : "TaxRate=" + TaxRate.ToString() + "ಡ");
			rtn += (Amount < (decimal)1.0 ? "" : "Amount=" + Amount.ToString() + "ಡ");
			rtn += (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "ಡ" : "CurrencyFK=" + CurrencyFK.ToString() + "ಡ");
			rtn += "TransDate=";
			rtn += TransDate.ToString();
			rtn += ("ಡ");
			rtn += (string.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference + "ಡ");
			rtn += (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "ಡ");
			rtn += (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "ಡ");
			rtn += (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "ಡ");
			rtn += (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "ಡ");
			rtn += (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "ಡ");
			rtn += ("IsDeleted=");
			rtn += IsDeleted.ToString();
			rtn += ("ಡ");
			rtn += ("SysRowVersion=");
			rtn += SysRowVersion.ToString();
			rtn += ("ಡ");
			rtn += (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "ಡ");
			rtn += (!CostAllocation.HasValue ? "" : withParents ? "JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "ಡ" : "CostAllocation=" + CostAllocation.ToString() + "ಡ");
			rtn += (!ItemCount.HasValue ? "" : "ItemCount=" + ItemCount.ToString() + "ಡ");
			rtn += ("EntryID");
			return rtn;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("ಡ", "").Replace("EntryID", "").Replace("ಡ", "");
		}

		[InverseProperty("JobTaxJobFKs")]
		[ForeignKey("JobFK")]
		public virtual Job JobJobFK
		{
			get
			{
				return JobFK >= 1 ? (job ?? (job = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault())) : null;
			}

		}
		[InverseProperty("JobTaxTaxTypeFKs")]
		[ForeignKey("TaxTypeFK")]
		public virtual TaxType TaxTypeTaxTypeFK
		{
			get
			{
				return TaxTypeFK >= 1 ? (taxType ?? (taxType = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK.ToString()).FirstOrDefault())) : null;
			}

		}
		[ForeignKey("CustomerTaxAuthorityFK")]
		[InverseProperty("JobTaxCustomerTaxAuthorityFKs")]
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
		{
			get
			{
				return CustomerTaxAuthorityFK.HasValue ? (customerTaxAuthority ?? (customerTaxAuthority = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + CustomerTaxAuthorityFK.ToString()).FirstOrDefault())) : null;
			}

		}
		[InverseProperty("JobTaxTaxAuthorityFKs")]
		[ForeignKey("TaxAuthorityFK")]
		public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
		{
			get
			{
				return TaxAuthorityFK.HasValue ? (taxAuthority ?? (taxAuthority = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID=" + TaxAuthorityFK.ToString()).FirstOrDefault())) : null;
			}

		}
		[ForeignKey("CurrencyFK")]
		[InverseProperty("JobTaxCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return CurrencyFK.HasValue ? (currency ?? (currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault())) : null;
			}

		}
		[InverseProperty("JobTaxCostAllocations")]
		[ForeignKey("CostAllocation")]
		public virtual Job JobCostAllocation
		{
			get
			{
				return CostAllocation.HasValue ? (costAllocationJob ?? (costAllocationJob = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault())) : null;
			}

		}

		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		//All Rows
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " 2 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + Utils.valNull(search)
				+ ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		//First Row
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " 11 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + Utils.valNull(search)
				+ ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) //EntryID
			;
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " 12 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + Utils.valNull(search)
				+ ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) //EntryID
			;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " 13 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + Utils.valNull(search)
				+ ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) //EntryID
			;
		}
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " 14 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + Utils.valNull(search)
				+ ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) //EntryID
			;
		}
		#endregion Properties
		public decimal Amount { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int? CustomerTaxAuthorityFK { get; set; }
		public string CustomerTaxID { get; set; }
		public int EntryID { get; set; }
		public int Iid { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsPopup { get; set; }
		public int? ItemCount { get; set; }
		public int JobFK { get; set; }
		public string MailerBaseUrl { get; set; }
		public string Notes { get; set; }
		public string Reference { get; set; }
		public string RequestUrl { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? TaxAuthorityFK { get; set; }
		public decimal? TaxRate { get; set; }
		public int TaxTypeFK { get; set; }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	public partial class JobTax_Search
	{

		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? jobFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? taxTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? customerTaxAuthorityFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? taxAuthorityFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String customerTaxID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Decimal? taxRate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Decimal? amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? currencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String reference_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? costAllocation_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? itemCount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? jobFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? taxTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? customerTaxAuthorityFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? taxAuthorityFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String customerTaxID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Decimal? taxRate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Decimal? amount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? currencyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String reference_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? costAllocation_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? itemCount_2;

		private string sysDataSP = "dbo.pJobTax_ByJob";

		#endregion Fields

		#region Constructors
		public JobTax_Search()
		{

		}


		#endregion Constructors

		#region Properties

		#if REPEAT // built in JobTax_Search.cs
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		#endif
		#endregion Properties

		#region Methods

		public string Search()
		{
			return
				"Exec " + SysDataSP + " 3 "
				+ ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))

				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))

				+ (JobFK_1 == null ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
				+ (JobFK_2 == null ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
				+ (TaxTypeFK_1 == null ? "" : ", @TaxTypeFK_1 = " + Utils.valNull(TaxTypeFK_1.ToString(), true))
				+ (TaxTypeFK_2 == null ? "" : ", @TaxTypeFK_2 = " + Utils.valNull(TaxTypeFK_2.ToString(), true))
				+ (CustomerTaxAuthorityFK_1 == null ? "" : ", @CustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))
				+ (CustomerTaxAuthorityFK_2 == null ? "" : ", @CustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))
				+ (TaxAuthorityFK_1 == null ? "" : ", @TaxAuthorityFK_1 = " + Utils.valNull(TaxAuthorityFK_1.ToString(), true))
				+ (TaxAuthorityFK_2 == null ? "" : ", @TaxAuthorityFK_2 = " + Utils.valNull(TaxAuthorityFK_2.ToString(), true))
				+ (CustomerTaxID_1 == null ? "" : ", @CustomerTaxID_1 = " + Utils.valNull(CustomerTaxID_1))
				+ (TaxRate_1 == null ? "" : ", @TaxRate_1 = " + Utils.valNull(TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))

				+ (TaxRate_2 == null ? "" : ", @TaxRate_2 = " + Utils.valNull(TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Amount_2 == null ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
				+ (TransDate_1 == null ? "" : ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
				+ (TransDate_2 == null ? "" : ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
				+ (Reference_1 == null ? "" : ", @Reference_1 = " + Utils.valNull(Reference_1))
				+ (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
				+ (CostAllocation_1 == null ? "" : ", @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true))
				+ (CostAllocation_2 == null ? "" : ", @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true))
				+ (ItemCount_1 == null ? "" : ", @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true))
				+ (ItemCount_2 == null ? "" : ", @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true))
			;
		}

		#endregion Methods
	}
}
