using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// Table
	[Table("tbJobContractPayment", Schema = "dbo")]
	public partial class JobContractPayment
	{

		public JobContractPayment()
		{
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _JobFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ContractAwardMilestoneFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _TransDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount;
		private Job _JobJobFK;
		private ContractAwardMilestone _ContractAwardMilestoneContractAwardMilestoneFK;
		private Currency _CurrencyCurrencyFK;
		private Job _JobCostAllocation;

		public string _ModelName { get { return "JobContractPayment"; } }
		public string _TableName { get { return "tbJobContractPayment"; } }
		public string _SelectSQL { get { return "SELECT * FROM vJobContractPayment where IsDeleted=0"; } }

		public override string ToString()
		{ // Convert To ( Url Parameters without ParentKeys )
			return this.ToStringUrlParameters(false).Replace(",", Constants.Amper).Replace("'", Constants.APOS)
				.Replace("\"", "");
		}
		public string ToStringJson(bool withParents = true) // Convert to Json string
		{
			return this.ToStringUrlParameters(withParents).Replace(",", Constants.Amper).Replace("'", Constants.APOS).Replace("=", Constants.EqualSign).Replace("\"", "\\" + "\"");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				""
				 + Constants.DocSep
				 + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + Constants.DocSep : null)
				 + (JobFK < 1 ? "" : (withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + Constants.Comma : ("JobFK=" + JobFK.ToString() + Constants.DocSep)))
				 + (ContractAwardMilestoneFK < 1 ? "" : (withParents ? "ContractAwardMilestoneContractAwardMilestoneFK=" + ContractAwardMilestoneContractAwardMilestoneFK.ToStringUrlParameters(withParents) + Constants.Comma : ("ContractAwardMilestoneFK=" + ContractAwardMilestoneFK.ToString() + Constants.DocSep)))
				 + (Amount == 0 ? "" : "Amount=" + Amount.ToString() + Constants.DocSep)
				 + (!CurrencyFK.HasValue ? "" : (withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + Constants.Comma : ("CurrencyFK=" + CurrencyFK.ToString() + Constants.DocSep)))
				 + "TransDate=" + TransDate.ToString() + Constants.DocSep
				 + (string.IsNullOrEmpty(Reference) ? null : "Reference=" + Reference + Constants.DocSep)
				 + (string.IsNullOrEmpty(Notes) ? null : "Notes=" + Notes + Constants.DocSep)
				 + (!CreatedBy.HasValue ? null : "CreatedBy=" + CreatedBy.ToString() + Constants.DocSep)
				 + (!CreatedOn.HasValue ? null : "CreatedOn=" + CreatedOn.ToString() + Constants.DocSep)
				 + (!UpdatedBy.HasValue ? null : "UpdatedBy=" + UpdatedBy.ToString() + Constants.DocSep)
				 + (!UpdatedOn.HasValue ? null : "UpdatedOn=" + UpdatedOn.ToString() + Constants.DocSep)
				 + "IsDeleted=" + IsDeleted.ToString() + Constants.DocSep
				 + "SysRowVersion=" + SysRowVersion.ToString() + Constants.DocSep
				 + (string.IsNullOrEmpty(SysRef) ? null : "SysRef=" + SysRef + Constants.DocSep)
				 + (!CostAllocation.HasValue ? "" : (withParents ? "JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + Constants.Comma : ("CostAllocation=" + CostAllocation.ToString() + Constants.DocSep)))
				 + (!ItemCount.HasValue ? null : "ItemCount=" + ItemCount.ToString() + Constants.DocSep)
				 + Constants.DocSep;
		}
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace(Constants.DocSep, "").Replace(Constants.DocSep, "").Replace("\"", "");
		}

		/// <summary>
		/// Navigation Properties
		/// </summary>

		[ForeignKey("JobFK")]
		[InverseProperty("JobContractPaymentJobFKs")]
		public virtual Job	JobJobFK
		{
			get
			{
				return JobFK >= 1 ? _JobJobFK ?? (_JobJobFK=	DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault())	: null;
			}
		}

		[ForeignKey("ContractAwardMilestoneFK")]
		[InverseProperty("JobContractPaymentContractAwardMilestoneFKs")]
		public virtual ContractAwardMilestone	ContractAwardMilestoneContractAwardMilestoneFK
		{
			get
			{
				return ContractAwardMilestoneFK >= 1 ? _ContractAwardMilestoneContractAwardMilestoneFK ?? (_ContractAwardMilestoneContractAwardMilestoneFK=	DTO.ContractAwardMilestone_X("SELECT * FROM tbContractAwardMilestone WHERE EntryID=" + ContractAwardMilestoneFK.ToString()).FirstOrDefault())	: null;
			}
		}

		[ForeignKey("CurrencyFK")]
		[InverseProperty("JobContractPaymentCurrencyFKs")]
		public virtual Currency	CurrencyCurrencyFK
		{
			get
			{
				return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK=	DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault())	: null;
			}
		}

		[ForeignKey("CostAllocation")]
		[InverseProperty("JobContractPaymentCostAllocations")]
		public virtual Job	JobCostAllocation
		{
			get
			{
				return CostAllocation.HasValue ? _JobCostAllocation ?? (_JobCostAllocation=	DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + CostAllocation.ToString()).FirstOrDefault())	: null;
			}
		}


		/// <summary>
		/// Selects
		/// </summary>

		public static string SysDataSP { private get; set; } = "jsp_Data_Manager_Select";
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Page="+(pageNo).ToString(CultureInfo.InvariantCulture)+", @PageSize="+(pageSize).ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC "+SysDataSP+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Row=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC "+SysDataSP+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC "+SysDataSP+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC "+SysDataSP+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public decimal Amount { get { return _Amount; } set { _Amount = value; } }
		public int ContractAwardMilestoneFK { get { return _ContractAwardMilestoneFK; } set { _ContractAwardMilestoneFK = value; } }
		public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int Iid { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsPopup { get; set; }
		public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
		public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
		public string MailerBaseUrl { get; set; }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public string RequestUrl { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
		public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobContractPayment_Search
	{
		public JobContractPayment_Search() { }
		public string SysDataSP { private get; set; } = "jsp_Data_Manager_Select";
		#if REPEAT // built in JobContractPayment_Search.cs
		public string Search()
		{
			return 
			"EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
			 + (EntryID_1.HasValue ?	", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			 + (EntryID_2.HasValue ?	", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			 + (JobFK_1.HasValue ?	", @JobFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) : "")
			 + (JobFK_2.HasValue ?	", @JobFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) : "")
			 + (ContractAwardMilestoneFK_1.HasValue ?	", @ContractAwardMilestoneFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ContractAwardMilestoneFK_1.ToString(), true) : "")
			 + (ContractAwardMilestoneFK_2.HasValue ?	", @ContractAwardMilestoneFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ContractAwardMilestoneFK_2.ToString(), true) : "")
			 + (Amount_1.HasValue ?	", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
			 + (Amount_2.HasValue ?	", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
			 + (CurrencyFK_1.HasValue ?	", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "")
			 + (CurrencyFK_2.HasValue ?	", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "")
			 + (TransDate_1.HasValue ?	", @TransDate_1=N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) : "")
			 + (TransDate_2.HasValue ?	", @TransDate_2=N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) : "")
			 + (Reference_1 != null ?	", @Reference_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Reference_1) : "")
			 + (Notes_1 != null ?	", @Notes_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "")
			 + (CostAllocation_1.HasValue ?	", @CostAllocation_1=" + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_1.ToString(), true) : "")
			 + (CostAllocation_2.HasValue ?	", @CostAllocation_2=" + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_2.ToString(), true) : "")
			 + (ItemCount_1.HasValue ?	", @ItemCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_1.ToString(), true) : "")
			 + (ItemCount_2.HasValue ?	", @ItemCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_2.ToString(), true) : "")
	;
		}
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ContractAwardMilestoneFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ContractAwardMilestoneFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_2;
	}
}
