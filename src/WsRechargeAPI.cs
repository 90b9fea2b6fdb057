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
	[Table("tbWsRechargeAPI",Schema ="dbo")]
	public partial class WsRechargeAPI
	{
		#region properties
		
		public int EntryID  { get; set; }

		#region Code Behind
		public string _ModelName
		{
			get
			{
				return "WsRechargeAPI";
			}
			
		}
		public string _TableName
		{
			get
			{
				return "dbo.tbWsRechargeAPI";
			}
			
		}
		public string _SelectSQL
		{
			get
			{
				return "select * from dbo.tbWsRechargeAPI";
			}
			
		}
		#endregion
		
		public string FunctionName  { get; set; }
		public string HttpEndPoint  { get; set; }
		public string HttpMethod  { get; set; }
		public string XmlRoot  { get; set; }
		public string XmlRootUser  { get; set; }
		public string XmlRootTrans  { get; set; }
		public string Notes  { get; set; }
		public string HttpResponseEndPoint  { get; set; }
		public int? CreatedBy  { get; set; }
		public DateTime? CreatedOn  { get; set; }
		public int? UpdatedBy  { get; set; }
		public DateTime? UpdatedOn  { get; set; }
		public bool IsDeleted  { get; set; }
		public long SysRowVersion  { get; set; }
		#endregion
		
		#region ctor
		public WsRechargeAPI()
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
+ (string.IsNullOrEmpty(FunctionName) ? "" :"ProductType="+ FunctionName + "" )
+ (string.IsNullOrEmpty(HttpEndPoint) ? "" :"HttpEndPoint="+ HttpEndPoint + "" )
+ (string.IsNullOrEmpty(HttpMethod) ? "" :"HttpMethod="+ HttpMethod + "" )
+ (string.IsNullOrEmpty(XmlRoot) ? "" :"XmlRoot="+ XmlRoot + "" )
+ (string.IsNullOrEmpty(XmlRootUser) ? "" :"XmlRootUser="+ XmlRootUser + "" )
+ (string.IsNullOrEmpty(XmlRootTrans) ? "" :"XmlRootTrans="+ XmlRootTrans + "" )
+ (string.IsNullOrEmpty(Notes) ? "" :"Notes="+ Notes + "" )
+ (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" :"HttpResponseEndPoint="+ HttpResponseEndPoint + "" )
+ (!CreatedBy.HasValue ? "" :"CreatedBy="+ CreatedBy.ToString() + "" )
+ (!CreatedOn.HasValue ? "" :"CreatedOn="+ CreatedOn.ToString() + "" )
+ (!UpdatedBy.HasValue ? "" :"UpdatedBy="+ UpdatedBy.ToString() + "" )
+ (!UpdatedOn.HasValue ? "" :"UpdatedOn="+ UpdatedOn.ToString() + "" )
+ "IsDeleted="+ IsDeleted.ToString() + ""
+ "SysRowVersion="+ SysRowVersion.ToString() + ""

			+ "}";
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("{","").Replace("'}","").Replace("\"","");
		}
		#endregion
		
		#region parents
		
		#endregion
		#region children
		public async virtual Task<ICollection<WsRechargeRequest>> WsRechargeRequestWsRechargeAPIFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		
			return await DTO.WsRechargeRequest("select * from (select * from dbo.tbWsRechargeRequest Where WsRechargeAPIFK="+EntryID.ToString()+") tbWsRechargeRequest"+(string.IsNullOrEmpty(sqlFilter)?"":" Where "+ sqlFilter));
					
		}	
		#endregion
			//========================== Static User Functions
		public static string SysDataSP { private get; set; } = "xsp_SysData";
		public static string ALL(string search="", int pageNo = 1,int pageSize = 25) {
		return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_ALL',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +""
		+ ",@PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowFirst(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_First',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowLast(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_Last',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowPrevious(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_Previous',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
		public static string RowNext(int id,string search="") {
		return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_Next',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
		+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
		+",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
		+ ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) +"";
		}
    }
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRechargeAPI_Search
	{
		#region Properties

        #if REPEAT // built in WsRechargeAPI_Search.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public string FunctionName_1 { get; set; } = null;
        public string HttpEndPoint_1 { get; set; } = null;
        public string HttpMethod_1 { get; set; } = null;
        public string XmlRoot_1 { get; set; } = null;
        public string XmlRootUser_1 { get; set; } = null;
        public string XmlRootTrans_1 { get; set; } = null;
        public string Notes_1 { get; set; } = null;
        public string HttpResponseEndPoint_1 { get; set; } = null;
        #endif
        public string CreatedBy_1 { get; set; } = null;
        public string CreatedOn_1 { get; set; } = null;
        public string CreatedOn_2 { get; set; } = null;
        public string UpdatedBy_1 { get; set; } = null;
        public string UpdatedOn_1 { get; set; } = null;
        public string UpdatedOn_2 { get; set; } = null;
        public string IsDeleted_1 { get; set; } = null;
        public string SysRowVersion_1 { get; set; } = null;
        #endregion
        #region Code Behind
        public string SysDataSP { private get; set; } = "xsp_SysData";
        #endregion

        #region Ctors
        public WsRechargeAPI_Search() { }
		#endregion
		#region Export
		
		#if REPEAT // built in WsRechargeAPI_Search.cs
		public string Search()
		{
		
				return "Exec " + SysDataSP + " @Mode='WsRechargeAPI_Search',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +""
				+",@UserSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
				+ (EntryID_1 == null ? "" :
				",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) ) 
				+ (EntryID_2 == null ? "" :
				",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) ) 
 + (FunctionName_1 == null ? "" :  ",@ProductType_1=" + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1,false) )  + (HttpEndPoint_1 == null ? "" :  ",@HttpEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1,false) )  + (HttpMethod_1 == null ? "" :  ",@HttpMethod_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1,false) )  + (XmlRoot_1 == null ? "" :  ",@XmlRoot_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1,false) )  + (XmlRootUser_1 == null ? "" :  ",@XmlRootUser_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootUser_1,false) )  + (XmlRootTrans_1 == null ? "" :  ",@XmlRootTrans_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootTrans_1,false) )  + (Notes_1 == null ? "" :  ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false) )  + (HttpResponseEndPoint_1 == null ? "" :  ",@HttpResponseEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1,false) ) ;

		}
		#endif
		#endregion
	}
}
