using System.Linq;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWsStanbicAccountBalanceDetail", Schema="dbo")]
	#endif
	public partial class WsStanbicAccountBalanceDetail
	{
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public static string SysDataSP { private get; set; } = typeof(WsStanbicAccountBalanceDetail).GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.Schema.TableAttribute), false).Cast<System.ComponentModel.DataAnnotations.Schema.TableAttribute>().First().Schema;
		#endif

		#region pk FK properties
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.KeyAttribute]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="int")]
		public int EntryID {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="int")]
		public int WsStanbicAccountBalanceFK {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="nvarchar(50)")]
		public string BalanceType {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="int")]
		public System.Nullable<int> CreatedBy {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="date")]
		public System.Nullable<System.DateTime> CreatedOn {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="int")]
		public System.Nullable<int> UpdatedBy {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="date")]
		public System.Nullable<System.DateTime> UpdatedOn {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="bit")]
		public bool IsDeleted {get; set;}
		#endif

		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Computed)]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="timestamp")]
		public long SysRowVersion {get; set;}

		[System.ComponentModel.DataAnnotations.StringLength(2300)]
		[System.ComponentModel.DataAnnotations.MaxLength(2300)]
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="nvarchar(2300)")]
		public string SysRef {get; set;}

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="decimal(18,2)")]
		public System.Nullable<decimal> DrBalanceAmountValue {get; set;}
		#endif

		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		[System.ComponentModel.DataAnnotations.Schema.Column(TypeName="decimal(18,2)")]
		public System.Nullable<decimal> CrBalanceAmountValue {get; set;}
		#endif
		#endregion pk FK properties

		#region FK Parent Divs
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Views.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsStanbicAccountBalanceFK")] 
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsStanbicAccountBalanceDetailWsStanbicAccountBalanceFKs")]
		public virtual WsStanbicAccountBalance WsStanbicAccountBalanceWsStanbicAccountBalanceFK { get {return WsStanbicAccountBalanceFK>=1 ? (wsStanbicAccountBalanceWsStanbicAccountBalanceFK ?? (wsStanbicAccountBalanceWsStanbicAccountBalanceFK = Models.DTO.WsStanbicAccountBalance_X("SELECT * FROM tbWsStanbicAccountBalance WHERE EntryID=" + WsStanbicAccountBalanceFK.ToString()).FirstOrDefault())) : null; } } private WsStanbicAccountBalance wsStanbicAccountBalanceWsStanbicAccountBalanceFK;
		#endif
		#endregion FK Parent Divs

		#region strings
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public string _ModelName { get { return "WsStanbicAccountBalanceDetail";}}
		public string _TableName { get { return "tbWsStanbicAccountBalanceDetail";}}
		public string _SelectSQL  { get { return "SELECT EntryID,WsStanbicAccountBalanceFK,BalanceType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,DrBalanceAmountValue,CrBalanceAmountValue FROM dbo.tbWsStanbicAccountBalanceDetail"; } }
		#endif
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Views.cs
		public override string ToString() { return ToStringUrlParameters(false).Replace("\"", "'").Replace(" = ", "=").Replace("&", ""); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "'").Replace(" = ", "=").Replace("=&", "&").Replace("&WsStanbicAccountBalanceFK=", ",WsStanbicAccountBalanceFK=").Replace("&SysRowVersion=", ",sysrowversion="); }
		public string ToStringUrlParameters(bool withParents = false) { return "=" + (EntryID<1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") + (WsStanbicAccountBalanceFK<1 ? "" : withParents ? "WsStanbicAccountBalanceFK=" + WsStanbicAccountBalanceWsStanbicAccountBalanceFK.ToStringUrlParameters(withParents) + "&" : "WsStanbicAccountBalanceFK=" + WsStanbicAccountBalanceFK.ToString() + "&") + (string.IsNullOrEmpty(BalanceType) ? "BalanceType=null&" : "BalanceType=" + BalanceType + "&") + (CreatedBy==null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn==null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy==null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn==null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + (DrBalanceAmountValue==null ? "DrBalanceAmountValue=null&" : "DrBalanceAmountValue=" + DrBalanceAmountValue.ToString() + "&") + (CrBalanceAmountValue==null ? "CrBalanceAmountValue=null&" : "CrBalanceAmountValue=" + CrBalanceAmountValue.ToString() + "&") + ";"; }
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace(";", "").Replace("&", ""); }
		#endif
		#endregion strings

		#region sys properties
		#if REPEAT // built in WsStanbicAccountBalanceDetail.Edit.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25) { return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search="") { return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ MyCode.Utils.valNull(search) + ",@FirstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search="") { return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ MyCode.Utils.valNull(search) + ",@LastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search="") { return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ MyCode.Utils.valNull(search) + ",@PreviousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }		
		public static string RowNext(int id, string search="") { return "exec " + SysDataSP + " @UserSessionEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ MyCode.Utils.valNull(search) + ",@NextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
		#endregion sys properties
	}
}
