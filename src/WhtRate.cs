using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.UI;
using System.Globalization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WhtRate.Mapped.cs
	[Table("tbWhtRate", Schema = "dbo")]
	#endif
	public partial class WhtRate
	{
		#if REPEAT // built in WhtRate.Mapped.cs
		public WhtRate()
		{
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public int EntryID { get; set; }
		public int WhtTypeFK { get; set; }
		public decimal AppliedRate { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public bool IsCorporate { get; set; }
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		private WhtType _WhtTypeWhtTypeFK;
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string _ModelName
		{
			get { return "WhtRate"; }
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string _TableName
		{
			get { return "tbWhtRate"; }
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string _SelectSQL
		{
			get { return "sp_EntryWhtRate"; }
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", ", ").Replace("=",": ").Replace("/", "");
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=",": ").Replace("true", "True").Replace("false", "False").Replace("\\", "");
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") 
			+ (this.WhtTypeFK < 1 ? "" : withParents ? "WhtTypeWhtTypeFK=(" + WhtTypeWhtTypeFK.ToStringUrlParameters(withParents) + ")&" : "WhtTypeFK=" + WhtTypeFK + "&")
			+ (this.AppliedRate == 0 ? "" : "AppliedRate=" + AppliedRate + "&")
			+ "StartDate=" +  StartDate + "&"
			+ (EndDate == null ? "" : "EndDate=" + EndDate + "&")
			+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
			+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
			+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
			+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ "IsCorporate=" + IsCorporate
			+ "/";
		}
		#endif

		#if REPEAT // built in WhtRate.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("/","").Replace("IsCorporate=true" ,"").Replace("&", "");
		}
		#endif

		
		
		[InverseProperty("WhtRateWhtTypeFKs")]
		[ForeignKey("WhtTypeFK")]
		public virtual WhtType WhtTypeWhtTypeFK
		{
			get
			{
				if(this.WhtTypeFK < 1)
				{
					return null;
				}
				else
				{
					_WhtTypeWhtTypeFK = _WhtTypeWhtTypeFK ?? DTO.WhtType_X("SELECT * FROM tbWhtType WHERE EntryID=" + this.WhtTypeFK).FirstOrDefault();
					return _WhtTypeWhtTypeFK;
				}
			}
		}

		#region sysdata
		
		static string spName = "sp_EntryWhtRate";

		public static string SysDataSP
		{
			private get { return spName; }
			set { spName = value; }
		}

		public static string ALL(string search = "", int pageNo =1, int pageSize = 25)
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", " +
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
			pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowFirst(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowLast(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowPrevious(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		public static string RowNext(int id, string search = "")
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", " +
			Utils.valNull(search) +", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return q;
		}

		#endregion sysdata
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WhtRate_Search
	{
		#if REPEAT // built in WhtRate_Search.cs
		public int? EntryID_1 { get; set; }
		public int? WhtTypeFK_1 { get; set; }
		public decimal? AppliedRate_1 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public bool? IsCorporate_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WhtTypeFK_2 { get; set; }
		public decimal? AppliedRate_2 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		public bool? IsCorporate_2 { get; set; }
		#endif

		#if REPEAT // built in WhtRate_Search.cs
		public WhtRate_Search(){}
		#endif

		private string spName = "sp_EntryWhtRate";

		public string SysDataSP
		{
			private get { return spName; }
			set { spName = value; }
		}

		public string Search()
		{
			var q = "EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
			", " + Utils.valNull(EntryID_1?.ToString(), true) +
			", " + Utils.valNull(EntryID_2?.ToString(), true) +
			", " + Utils.valNull(WhtTypeFK_1?.ToString(), true) +
			", " + Utils.valNull(WhtTypeFK_2?.ToString(), true) +
			", " + Utils.valNull(AppliedRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
			", " + Utils.valNull(AppliedRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
			", " + Utils.valNull(Utils.ToDateString(StartDate_1)) +
			", " + Utils.valNull(Utils.ToDateString(StartDate_2)) +
			", " + Utils.valNull(Utils.ToDateString(EndDate_1)) +
			", " + Utils.valNull(Utils.ToDateString(EndDate_2)) +
			", " + Utils.valNull(IsCorporate_1?.ToString(), true);
			return q;
		}
	}
}
