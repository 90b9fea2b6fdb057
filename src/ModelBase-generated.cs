using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Custom Search Template
	/// </summary>
	public partial class JobCustomsClearance_Search
	{
		#region
		private int? _EntryID_1;
		private int? _EntryID_2;
		private int? _JobFK_1;
		private int? _JobFK_2;
		private int? _ClearancePortFK_1;
		private int? _ClearancePortFK_2;
		private int? _ClearingAgent_1;
		private int? _ClearingAgent_2;
		private short? _GoodsWeightKg_1;
		private short? _GoodsWeightKg_2;
		private decimal? _GoodsValue_1;
		private decimal? _GoodsValue_2;
		private int? _GoodsCurrencyFK_1;
		private int? _GoodsCurrencyFK_2;
		private int? _ShippedFrom_1;
		private int? _ShippedFrom_2;
		private decimal? _Amount_1;
		private decimal? _Amount_2;
		private int? _CurrencyFK_1;
		private int? _CurrencyFK_2;
		private DateTime? _TransDate_1;
		private DateTime? _TransDate_2;
		private string _Reference_1;
		private string _Reference_2;
		private string _Notes_1;
		private string _Notes_2;
		private int? _GoodsReceivedNotesFK_1;
		private int? _GoodsReceivedNotesFK_2;
		private int? _CostAllocation_1;
		private int? _CostAllocation_2;
		private int? _ItemCount_1;
		private int? _ItemCount_2;
		#endregion

		#region Properties for Validation and Data Binding

		#if REPEAT // built in JobCustomsClearance_Search.cs
		private string _SysDataSP = "spJobCustomsClearance";
		#endif
		/// <summary>
		/// SP Used to Fetch Data
		/// </summary>
		#if REPEAT // built in JobCustomsClearance_Search.cs
		public string SysDataSP
		{
			private get { return QuoteName(_SysDataSP); }
			set { _SysDataSP = value; }
		}
		#endif

		private static string QuoteName(string name)
		{
			if (string.IsNullOrEmpty(name)) return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}

		#if REPEAT // built in JobCustomsClearance_Search.cs
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public int? JobFK_1 { get { return _JobFK_1; } set { _JobFK_1 = value; } }
		public int? JobFK_2 { get { return _JobFK_2; } set { _JobFK_2 = value; } }
		public int? ClearancePortFK_1 { get { return _ClearancePortFK_1; } set { _ClearancePortFK_1 = value; } }
		public int? ClearancePortFK_2 { get { return _ClearancePortFK_2; } set { _ClearancePortFK_2 = value; } }
		public int? ClearingAgent_1 { get { return _ClearingAgent_1; } set { _ClearingAgent_1 = value; } }
		public int? ClearingAgent_2 { get { return _ClearingAgent_2; } set { _ClearingAgent_2 = value; } }
		public short? GoodsWeightKg_1 { get { return _GoodsWeightKg_1; } set { _GoodsWeightKg_1 = value; } }
		public short? GoodsWeightKg_2 { get { return _GoodsWeightKg_2; } set { _GoodsWeightKg_2 = value; } }
		public decimal? GoodsValue_1 { get { return _GoodsValue_1; } set { _GoodsValue_1 = value; } }
		public decimal? GoodsValue_2 { get { return _GoodsValue_2; } set { _GoodsValue_2 = value; } }
		public int? GoodsCurrencyFK_1 { get { return _GoodsCurrencyFK_1; } set { _GoodsCurrencyFK_1 = value; } }
		public int? GoodsCurrencyFK_2 { get { return _GoodsCurrencyFK_2; } set { _GoodsCurrencyFK_2 = value; } }
		public int? ShippedFrom_1 { get { return _ShippedFrom_1; } set { _ShippedFrom_1 = value; } }
		public int? ShippedFrom_2 { get { return _ShippedFrom_2; } set { _ShippedFrom_2 = value; } }
		public decimal? Amount_1 { get { return _Amount_1; } set { _Amount_1 = value; } }
		public decimal? Amount_2 { get { return _Amount_2; } set { _Amount_2 = value; } }
		public int? CurrencyFK_1 { get { return _CurrencyFK_1; } set { _CurrencyFK_1 = value; } }
		public int? CurrencyFK_2 { get { return _CurrencyFK_2; } set { _CurrencyFK_2 = value; } }
		public DateTime? TransDate_1 { get { return _TransDate_1; } set { _TransDate_1 = value; } }
		public DateTime? TransDate_2 { get { return _TransDate_2; } set { _TransDate_2 = value; } }
		public string Reference_1 { get { return _Reference_1; } set { _Reference_1 = value; } }
		public string Reference_2 { get { return _Reference_2; } set { _Reference_2 = value; } }
		public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
		public int? GoodsReceivedNotesFK_1 { get { return _GoodsReceivedNotesFK_1; } set { _GoodsReceivedNotesFK_1 = value; } }
		public int? GoodsReceivedNotesFK_2 { get { return _GoodsReceivedNotesFK_2; } set { _GoodsReceivedNotesFK_2 = value; } }
		public int? CostAllocation_1 { get { return _CostAllocation_1; } set { _CostAllocation_1 = value; } }
		public int? CostAllocation_2 { get { return _CostAllocation_2; } set { _CostAllocation_2 = value; } }
		public int? ItemCount_1 { get { return _ItemCount_1; } set { _ItemCount_1 = value; } }
		public int? ItemCount_2 { get { return _ItemCount_2; } set { _ItemCount_2 = value; } }
		#endif
		#endregion

		#region Methods

		/// <summary>
		/// Search Statement
		/// </summary>
		#if REPEAT // built in JobCustomsClearance_Search.cs
		public string Search()
		{
			return "exec " + this.SysDataSP + " @UserId="+Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.JobFK_1 == null ? "" : ", @JobFK_1=" + Utils.valNull(this.JobFK_1.ToString(), true))
				+ (this.JobFK_2 == null ? "" : ", @JobFK_2=" + Utils.valNull(this.JobFK_2.ToString(), true))
				+ (this.ClearancePortFK_1 == null ? "" : ", @ClearancePortFK_1=" + Utils.valNull(this.ClearancePortFK_1.ToString(), true))
				+ (this.ClearancePortFK_2 == null ? "" : ", @ClearancePortFK_2=" + Utils.valNull(this.ClearancePortFK_2.ToString(), true))
				+ (this.ClearingAgent_1 == null ? "" : ", @ClearingAgent_1=" + Utils.valNull(this.ClearingAgent_1.ToString(), true))
				+ (this.ClearingAgent_2 == null ? "" : ", @ClearingAgent_2=" + Utils.valNull(this.ClearingAgent_2.ToString(), true))
				+ (this.GoodsWeightKg_1 == null ? "" : ", @GoodsWeightKg_1=" + Utils.valNull(this.GoodsWeightKg_1.ToString(), true))
				+ (this.GoodsWeightKg_2 == null ? "" : ", @GoodsWeightKg_2=" + Utils.valNull(this.GoodsWeightKg_2.ToString(), true))
				+ (this.GoodsValue_1 == null ? "" : ", @GoodsValue_1=" + Utils.valNull(this.GoodsValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.GoodsValue_2 == null ? "" : ", @GoodsValue_2=" + Utils.valNull(this.GoodsValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.GoodsCurrencyFK_1 == null ? "" : ", @GoodsCurrencyFK_1=" + Utils.valNull(this.GoodsCurrencyFK_1.ToString(), true))
				+ (this.GoodsCurrencyFK_2 == null ? "" : ", @GoodsCurrencyFK_2=" + Utils.valNull(this.GoodsCurrencyFK_2.ToString(), true))
				+ (this.ShippedFrom_1 == null ? "" : ", @ShippedFrom_1=" + Utils.valNull(this.ShippedFrom_1.ToString(), true))
				+ (this.ShippedFrom_2 == null ? "" : ", @ShippedFrom_2=" + Utils.valNull(this.ShippedFrom_2.ToString(), true))
				+ (this.Amount_1 == null ? "" : ", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.Amount_2 == null ? "" : ", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true))
				+ (this.CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true))
				+ (this.TransDate_1 == null ? "" : ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)))
				+ (this.TransDate_2 == null ? "" : ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)))
				+ (this.Reference_1 == null ? "" : ", @Reference_1=" + Utils.valNull(this.Reference_1))
				+ (this.Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(this.Notes_1))
				+ (this.GoodsReceivedNotesFK_1 == null ? "" : ", @GoodsReceivedNotesFK_1=" + Utils.valNull(this.GoodsReceivedNotesFK_1.ToString(), true))
				+ (this.GoodsReceivedNotesFK_2 == null ? "" : ", @GoodsReceivedNotesFK_2=" + Utils.valNull(this.GoodsReceivedNotesFK_2.ToString(), true))
				+ (this.CostAllocation_1 == null ? "" : ", @CostAllocation_1=" + Utils.valNull(this.CostAllocation_1.ToString(), true))
				+ (this.CostAllocation_2 == null ? "" : ", @CostAllocation_2=" + Utils.valNull(this.CostAllocation_2.ToString(), true))
				+ (this.ItemCount_1 == null ? "" : ", @ItemCount_1=" + Utils.valNull(this.ItemCount_1.ToString(), true))
				+ (this.ItemCount_2 == null ? "" : ", @ItemCount_2=" + Utils.valNull(this.ItemCount_2.ToString(), true))
			;
		}
		#endif
		#endregion
	}
	[Table("tbJobDrivingLicense", Schema = "dbo")]
	public class JobDrivingLicense
	{
		#region Constructor
		public JobDrivingLicense()
		{
		}
		#endregion

		#region Consts and Statics
		public string _ModelName { get { return "JobDrivingLicense"; } }
		public string _TableName { get { return "dbo.tbJobDrivingLicense"; } }
		public string _SelectSQL { get { return "exec dbo.spJobDrivingLicense  @Action = 'all'  "; } }

		private static string _SysDataSP = "spJobDrivingLicense";
		public static string SysDataSP
		{
			private get { return QuoteName(_SysDataSP); }
			set { _SysDataSP = value; }
		}

		private static string QuoteName(string name)
		{
			if (string.IsNullOrEmpty(name)) return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}
		#endregion

		#region Statements
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @Search=" + Utils.valNull(search)
				+ ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region Other Serialization (ToString() & ToStringJson())
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&True","&1").Replace("&False","&0").Replace("http://Uri/api/v4/", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&True", "&1").Replace("&False", "&0")
				.Replace("\\", "")
				.Replace("\"{", "{")
				.Replace("}\"", "}")
			;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
				+ (JobFK < 1 ? "" : (withParents ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + JobFK.ToString() + "&"))
				+ (DrivingLicenseFK < 1 ? "" : (withParents ? "DrivingLicenseDrivingLicenseFK=" + DrivingLicenseDrivingLicenseFK.ToStringUrlParameters(withParents) + "&" : "DrivingLicenseFK=" + DrivingLicenseFK.ToString() + "&"))
				+ "Amount=" + Amount.ToString() + "&"
				+ (CurrencyFK == null ? "" : (withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&"))
				+ "TransDate=" + TransDate.ToString() + "&"
				+ (string.IsNullOrEmpty(Reference) ? "Reference=&" : "Reference=" + Uri.EscapeDataString(Reference) + "&")
				+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Uri.EscapeDataString(Notes) + "&")
				+ (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
				+ (CostAllocation == null ? "" : (withParents ? "CostAllocationJobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "&" : "CostAllocation=" + CostAllocation.ToString() + "&"))
				+ (ItemCount == null ? "ItemCount=&" : "ItemCount=" + ItemCount.ToString() + "&")
				+ "&"
				;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("\"", "");
		}
		#endregion

		#region Properties

		#region Private Attributes (for Data Properties)
		private int _EntryID;
		private int _JobFK;
		private int _DrivingLicenseFK;
		private decimal _Amount;
		private int? _CurrencyFK;
		private DateTime _TransDate;
		private string _Reference;
		private string _Notes;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;
		private int? _CostAllocation;
		private int? _ItemCount;
		#endregion

		#region Data Properties
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
		public int DrivingLicenseFK { get { return _DrivingLicenseFK; } set { _DrivingLicenseFK = value; } }
		public decimal Amount { get { return _Amount; } set { _Amount = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
		public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
		#endregion

		#region Navigation Properties
		private Job _JobJobFK;
		private DrivingLicense _DrivingLicenseDrivingLicenseFK;
		private Currency _CurrencyCurrencyFK;
		private Job _JobCostAllocation;

		[InverseProperty("JobDrivingLicenseJobFKs")]
		[ForeignKey("JobFK")]
		public virtual Job JobJobFK { get { return (JobFK < 1) ? null : (_JobJobFK = _JobJobFK ?? DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault()); } }

		[InverseProperty("JobDrivingLicenseDrivingLicenseFKs")]
		[ForeignKey("DrivingLicenseFK")]
		public virtual DrivingLicense DrivingLicenseDrivingLicenseFK { get { return (DrivingLicenseFK < 1) ? null : (_DrivingLicenseDrivingLicenseFK = _DrivingLicenseDrivingLicenseFK ?? DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID = " + DrivingLicenseFK.ToString()).FirstOrDefault()); } }

		[InverseProperty("JobDrivingLicenseCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK { get { return (CurrencyFK == null) ? null : (_CurrencyCurrencyFK = _CurrencyCurrencyFK ?? DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()); } }

		[InverseProperty("JobDrivingLicenseCostAllocations")]
		[ForeignKey("CostAllocation")]
		public virtual Job JobCostAllocation { get { return (CostAllocation == null) ? null : (_JobCostAllocation = _JobCostAllocation ?? DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault()); } }
		#endregion
		#endregion
	}
}
