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
	[Table("tbWsRechargeRequest",Schema ="dbo")]
	public partial class WsRechargeRequest
	{
		#region properties
		
		public int EntryID  { get; set; }

		#region Code Behind
		public string _ModelName
		{
			get
			{
				return "WsRechargeRequest";
			}
			
		}
		public string _TableName
		{
			get
			{
				return "dbo.tbWsRechargeRequest";
			}
			
		}
		public string _SelectSQL
		{
			get
			{
				return "select * from dbo.tbWsRechargeRequest";
			}
			
		}
		#endregion
		
		public int WsRechargeAPIFK  { get; set; }
		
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
		#endregion
		private WsRechargeAPI cachedWsRechargeAPI = null;
		#region ctor
		public WsRechargeRequest()
		{
		}
		#endregion
		#region ToString
		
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
+ (string.IsNullOrEmpty(EncryptedPassword) ? "" :"EncryptedPassword="+ EncryptedPassword + "" )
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
		#endregion
		
		#region parents
		
		[InverseProperty("WsRechargeRequestWsRechargeAPIFKs")]
		[ForeignKey("WsRechargeAPIFK")]
		public virtual WsRechargeAPI WsRechargeAPIWsRechargeAPIFK
		{
			get {
				return WsRechargeAPIFK < 1 ? null : 
				(cachedWsRechargeAPI ?? (cachedWsRechargeAPI = DTO.WsRechargeAPI_X("Where EntryID="+WsRechargeAPIFK.ToString())[0]));
			} 
		} 
	
		#endregion
		#region children
		public async virtual Task<ICollection<WsRechargeTrans>> WsRechargeTransWsRechargeRequestFKs(string sqlFilter="")
		{
		
			return await DAL.WsRechargeTrans_XsAsync("select * from dbo.tbWsRechargeTrans"+(string.IsNullOrEmpty(sqlFilter)?"":" Where "+ sqlFilter));
					
		}	
		#endregion
			//========================== Static User Functions
		public static string SysDataSP { private get; set; } = "xsp_SysData";
		public static string ALL(string search="", int pageNo = 1,int pageSize = 25) {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_ALL',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +""
		+ ",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowFirst(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_First',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowLast(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Last',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowPrevious(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Previous',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowNext(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeRequest_Next',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
    }
}
