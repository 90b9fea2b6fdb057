using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbWsSterlingRequery", Schema = "dbo")]
	public class WsSterlingRequery
	{
		public WsSterlingRequery() {}
		
		public String _ModelName { get { return "WsSterlingRequery"; } }
		public String _TableName { get { return "tbWsSterlingRequery"; } }
		public String _SelectSQL { get { return "dbo.getWsSterlingRequeryAll"; } }

		public int EntryID { get; set; }
		public int WsSterlingApiFK { get; set; }
		public int CustomerBankAccountFK { get; set; }
		public String AppID { get; set; }
		public String ReferenceID { get; set; }
		public String RequestType { get; set; }
		public String ResponseCode { get; set; }
		public String ResponseText { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public String SysRef { get; set; }
		
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?",  "<br />").Replace("&", "<br />").Replace("~", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("/",  " ").Replace("'",  "\'").Replace("\"",  "'");
        }
        public string ToStringUrlParameters(bool withParents = false) {
			return "?"
			+ (EntryID < 1                                              ? ""  : "EntryID="                                 + EntryID.ToString() + "&")
			+ (WsSterlingApiFK < 1                                      ? ""  : (!withParents ? "WsSterlingApiFK="                     + WsSterlingApiFK.ToString() + "&" : WsSterlingApiWsSterlingApiFK.ToStringUrlParameters(withParents) + "~"))
			+ (CustomerBankAccountFK < 1                                ? ""  : (!withParents ? "CustomerBankAccountFK="               + CustomerBankAccountFK.ToString() + "&" : CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "~"))
			+ (String.IsNullOrEmpty(AppID)                              ? "" : "AppID="                                  + AppID + "&")
			+ (String.IsNullOrEmpty(ReferenceID)                        ? "" : "ReferenceID="                            + ReferenceID + "&")
			+ (String.IsNullOrEmpty(RequestType)                        ? "" : "RequestType="                            + RequestType + "&")
			+ (String.IsNullOrEmpty(ResponseCode)                       ? "" : "ResponseCode="                           + ResponseCode + "&")
			+ (String.IsNullOrEmpty(ResponseText)                       ? "" : "ResponseText="                           + ResponseText + "&")
			+ (!CreatedBy.HasValue                                      ? "" : "CreatedBy="                              + CreatedBy.ToString() + "&")
			+ (!CreatedOn.HasValue                                      ? "" : "CreatedOn="                              + CreatedOn.ToString() + "&")
			+ (!UpdatedBy.HasValue                                      ? "" : "UpdatedBy="                              + UpdatedBy.ToString() + "&")
			+ (!UpdatedOn.HasValue                                      ? "" : "UpdatedOn="                              + UpdatedOn.ToString() + "&")
			+ "IsDeleted="                                                                                             + IsDeleted.ToString() + "&"
			+ "SysRowVersion="                                                                                         + SysRowVersion.ToString() + "&"
			+ (String.IsNullOrEmpty(SysRef)                             ? "" : "SysRef="                                 + SysRef + "&")
			+ "~";
		}
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?",  "").Replace("~", "").Replace("&",  "");
        }

		[ForeignKey("WsSterlingApiFK"), InverseProperty("WsSterlingRequeryWsSterlingApiFKs")]
		public virtual WsSterlingApi WsSterlingApiWsSterlingApiFK { get { return WsSterlingApiFK < 1 ? null : WsSterlingApiFK_ != null ? WsSterlingApiFK_ : WsSterlingApiFK_ = DTO.WsSterlingApi_X("SELECT * FROM tbWsSterlingApi WHERE EntryID = " + WsSterlingApiFK.ToString()).FirstOrDefault(); } }
		[ForeignKey("CustomerBankAccountFK"), InverseProperty("WsSterlingRequeryCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { return CustomerBankAccountFK < 1 ? null : CustomerBankAccountFK_ != null ? CustomerBankAccountFK_ : CustomerBankAccountFK_ = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault(); } }
		private WsSterlingApi WsSterlingApiFK_;
		private CustomerBankAccount CustomerBankAccountFK_;

		public static String SysDataSP { private get; set; } = "dbo.getWsSterlingRequeryAll";
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowFirst(int id, String search = "")    { return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + Utils.valNull(search) + ", @first="    + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowLast(int id, String search = "")     { return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + Utils.valNull(search) + ", @last="     + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowPrevious(int id, String search = "") { return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static String RowNext(int id, String search = "")     { return "EXEC " + SysDataSP + " @UserFK='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search=" + Utils.valNull(search) + ", @next="     + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
    public partial class WsSterlingRequery_Search
    {
        public WsSterlingRequery_Search() { }

		#if REPEAT // built in WsSterlingRequery_Search.cs
		public int? EntryID_1 { get; set; }
		public int? WsSterlingApiFK_1 { get; set; }
		public int? CustomerBankAccountFK_1 { get; set; }
		public String AppID_1 { get; set; }
		public String ReferenceID_1 { get; set; }
		public String RequestType_1 { get; set; }
		public String ResponseCode_1 { get; set; }
		public String ResponseText_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsSterlingApiFK_2 { get; set; }
		public int? CustomerBankAccountFK_2 { get; set; }
		public String AppID_2 { get; set; }
		public String ReferenceID_2 { get; set; }
		public String RequestType_2 { get; set; }
		public String ResponseCode_2 { get; set; }
		public String ResponseText_2 { get; set; }
		#endif

        #if REPEAT // built in WsSterlingRequery_Search.cs
        public String SysDataSP { private get; set; } = "dbo.getWsSterlingRequeryAll";
        #endif
		public String Search()
		{
			return "EXEC " + SysDataSP
				+ " @UserFK='"  + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				
			+ (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (WsSterlingApiFK_1 != null ? ", @WsSterlingApiFK_1=" + Utils.valNull(WsSterlingApiFK_1.ToString(), true) : "")
			+ (WsSterlingApiFK_2 != null ? ", @WsSterlingApiFK_2=" + Utils.valNull(WsSterlingApiFK_2.ToString(), true) : "")
			+ (CustomerBankAccountFK_1 != null ? ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
			+ (CustomerBankAccountFK_2 != null ? ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
			+ (AppID_1 != null ? ", @AppID_1=" + Utils.valNull(AppID_1, false) : "")
			+ (ReferenceID_1 != null ? ", @ReferenceID_1=" + Utils.valNull(ReferenceID_1, false) : "")
			+ (RequestType_1 != null ? ", @RequestType_1=" + Utils.valNull(RequestType_1, false) : "")
			+ (ResponseCode_1 != null ? ", @ResponseCode_1=" + Utils.valNull(ResponseCode_1, false) : "")
			+ (ResponseText_1 != null ? ", @ResponseText_1=" + Utils.valNull(ResponseText_1, false) : "");
		}
	}
}
