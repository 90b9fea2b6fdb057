using System;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity.Infrastructure;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsSynenexNameEnquiry_Search
{
	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? EntryID_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? WsNibssppApiFK_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string RequestID_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string Username_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string HashedPassword_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? InstitutionCode_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? WsSynenexChannelCodeFK_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string AccountNumber_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string ResponseCode_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public DateTime? ResponseDate_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string AccountName_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string BankVerificationNumber_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string KYCLevel_1 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? EntryID_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? WsNibssppApiFK_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string RequestID_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string Username_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string HashedPassword_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? InstitutionCode_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public int? WsSynenexChannelCodeFK_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string AccountNumber_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string ResponseCode_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public DateTime? ResponseDate_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string AccountName_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string BankVerificationNumber_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string KYCLevel_2 { get; set; }
	#endif

	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public WsSynenexNameEnquiry_Search()
	{
	}
	#endif
	
	private string sysDataSP = @"_App_Data_X ";
	public string SysDataSP
	{
		private get { return sysDataSP; }
		set { sysDataSP = value; }
	}
	
	#if REPEAT // built in WsSynenexNameEnquiry_Search.Criteria.cs
	public string Search()
	{
		return "Exec " + SysDataSP + "'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
			(!this.EntryID_1.HasValue ? "" : ",@EntryID_1='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'") + 
			(!this.EntryID_2.HasValue ? "" : ",@EntryID_2='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'") + 
			(!this.WsNibssppApiFK_1.HasValue ? "" : ",@WsNibssppApiFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true) + "'") + 
			(!this.WsNibssppApiFK_2.HasValue ? "" : ",@WsNibssppApiFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true) + "'") + 
			(this.RequestID_1 == null ? "" : ",@RequestID_1=" + ErpWeb.Services.MyCode.Utils.valNull(RequestID_1, false)) + 
			(this.Username_1 == null ? "" : ",@Username_1=" + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) + 
			(this.HashedPassword_1 == null ? "" : ",@HashedPassword_1=" + ErpWeb.Services.MyCode.Utils.valNull(HashedPassword_1, false)) + 
			(!this.InstitutionCode_1.HasValue ? "" : ",@InstitutionCode_1='" + ErpWeb.Services.MyCode.Utils.valNull(InstitutionCode_1.ToString(), true) + "'") + 
			(!this.InstitutionCode_2.HasValue ? "" : ",@InstitutionCode_2='" + ErpWeb.Services.MyCode.Utils.valNull(InstitutionCode_2.ToString(), true) + "'") + 
			(!this.WsSynenexChannelCodeFK_1.HasValue ? "" : ",@WsSynenexChannelCodeFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true) + "'") + 
			(!this.WsSynenexChannelCodeFK_2.HasValue ? "" : ",@WsSynenexChannelCodeFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true) + "'") + 
			(this.AccountNumber_1 == null ? "" : ",@AccountNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) + 
			(this.ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) + 
			(!this.ResponseDate_1.HasValue ? "" : ",@ResponseDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1))) + 
			(!this.ResponseDate_2.HasValue ? "" : ",@ResponseDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2))) + 
			(this.AccountName_1 == null ? "" : ",@AccountName_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false)) + 
			(this.BankVerificationNumber_1 == null ? "" : ",@BankVerificationNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(BankVerificationNumber_1, false)) + 
			(this.KYCLevel_1 == null ? "" : ",@KYCLevel_1=" + ErpWeb.Services.MyCode.Utils.valNull(KYCLevel_1, false));
	}
	#endif
}
}
