using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsRechargeRequest.Mapped.cs
	[Table("tbWsRechargeRequest",Schema ="dbo")]
	#endif
	public partial class WsRechargeRequest
	{
		#region properties
		
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public int EntryID  { get; set; }
		#endif

		#region Code Behind
		public string _ModelName
		{
			get
			{
				return "WsRechargeRequest";
			}
			
		}
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public string _TableName
		{
			get
			{
				return "dbo.tbWsRechargeRequest";
			}
			
		}
		#endif
		public string _SelectSQL
		{
			get
			{
				return "select * from dbo.tbWsRechargeRequest";
			}
			
		}
		#endregion
		
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public int WsRechargeAPIFK  { get; set; }
		#endif
		
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public string LoginUser  { get; set; }
		public string EncryptedPassword  { get; set; }
		public string ResponseCode  { get; set; }
		public int? CreatedBy  { get; set; }
		public DateTime? CreatedOn  { get; set; }
		public int? UpdatedBy  { get; set; }
		public DateTime? UpdatedOn  { get; set; }
		public bool IsDeleted  { get; set; }
		public long SysRowVersion  { get; set; }
		public string SysRef  { get; set; }
		#endif
		#endregion
		private WsRechargeAPI cachedWsRechargeAPI = null;
		#region ctor
		public WsRechargeRequest()
		{
		}
		#endregion
		#region ToString
		
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\"","'").Replace("'{","{").Replace("}'","}");
				
		}
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("\"","'").Replace("'{","{").Replace("}'","}").Replace("\"{","{").Replace("}\"","}").Replace("\\","");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
			+ "{"
			  +  ""
				+ (EntryID < 1 ? "EntryID=NULL" : "EntryID="+ EntryID.ToString() + "")
+ (WsRechargeAPIFK < 1 ? "" : withParents 
					? "WsRechargeAPIWsRechargeAPIFK= "+ WsRechargeAPIWsRechargeAPIFK.ToStringUrlParameters(withParents)+ "" 
					: "WsRechargeAPIFK="+WsRechargeAPIFK.ToString() + "" )
+ (string.IsNullOrEmpty(LoginUser) ? "" :"LoginUser="+ LoginUser + "" )
+ (string.IsNullOrEmpty(EncryptedPassword) ? "" :"EncryptedPassword=******" )
+ (string.IsNullOrEmpty(ResponseCode) ? "" :"ResponseCode="+ ResponseCode + "" )
+ (!CreatedBy.HasValue ? "" :"CreatedBy="+ CreatedBy.ToString() + "" )
+ (!CreatedOn.HasValue ? "" :"CreatedOn="+ CreatedOn.ToString() + "" )
+ (!UpdatedBy.HasValue ? "" :"UpdatedBy="+ UpdatedBy.ToString() + "" )
+ (!UpdatedOn.HasValue ? "" :"UpdatedOn="+ UpdatedOn.ToString() + "" )
+ "IsDeleted="+ IsDeleted.ToString() + ""
+ "SysRowVersion="+ SysRowVersion.ToString() + ""
+ (string.IsNullOrEmpty(SysRef) ? "" :"SysRef="+ SysRef + "" )
			+ "}";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("{","").Replace("'}","").Replace("\"","");
		}
		#endif
		#endregion
		
		#region parents
		
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		[InverseProperty("WsRechargeRequestWsRechargeAPIFKs")]
		[ForeignKey("WsRechargeAPIFK")]
		public virtual WsRechargeAPI WsRechargeAPIWsRechargeAPIFK
		{
			get {
				return WsRechargeAPIFK < 1 ? null : 
				(cachedWsRechargeAPI ?? (cachedWsRechargeAPI = DTO.WsRechargeAPI_X("SELECT * FROM tbWsRechargeAPI WHERE EntryID="+WsRechargeAPIFK.ToString()).FirstOrDefault()));
			} 
		} 
		#endif
	
		#endregion
		#region children
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public async virtual Task<ICollection<WsRechargeTrans>> WsRechargeTransWsRechargeRequestFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		
			return await DAL.WsRechargeTrans_XsAsync("select * from (select * from dbo.tbWsRechargeTrans Where WsRechargeRequestFK="+EntryID.ToString()+") tbWsRechargeTrans"+(string.IsNullOrEmpty(sqlFilter)?"":" Where "+ sqlFilter));
					
		}	
		#endif
		#endregion
			//========================== Static User Functions
		#if REPEAT // built in WsRechargeRequest.Mapped.cs
		public static string SysDataSP { private get; set; } = "xsp_SysData";
		public static string ALL(string search="", int pageNo = 1,int pageSize = 25) {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_ALL',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +""
		+ ",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowFirst(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_First',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		#endif
		public static string RowLast(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Last',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowPrevious(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Previous',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowNext(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Next',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
    }
}
