using ErpWeb.Services.MyCode;

using System;

using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
[Table("tbWsRegencyRequest", Schema = "dbo")]
public partial class WsRegencyRequest
{

        public WsRegencyRequest() {
        }


private static string _SysDataSP = "sp_1_App_SysData";
public string _ModelName { 
	            get { return "WsRegencyRequest"; } 
}
public string _TableName { 
	            get {return "tbWsRegencyRequest"; } 
}	            
public string _SelectSQL {
	            get 
	            { return "SELECT tbWsRegencyRequest.* FROM tbWsRegencyRequest "; } 
}
       
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsRegencyAPIFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _UserName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _EncryptedPassword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _GrantType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _AccessToken;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _TokenType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExpiresIn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _Issued;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _Expires;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Error;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ErrorDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        public override string ToString() {
            return ToStringUrlParameters(false).Replace(Environment.NewLine,"").Replace("WsRegencyRequest?", "").Replace("&","");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "").Replace("WsRegencyRequest?", "").Replace("&", "&").Replace("=", ":").Replace("_", "");
        }
        public string ToStringUrlParameters(bool withParents = false) {
           return "WsRegencyRequest?"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
			+ (WsRegencyAPIFK < 1 ? "" : withParents? "WsRegencyAPIWsRegencyAPIFK="+WsRegencyAPIWsRegencyAPIFK.ToStringUrlParameters(withParents)+"&": "WsRegencyAPIFK=" + WsRegencyAPIFK + "&")
			+ (String.IsNullOrEmpty(UserName) ? "": "UserName=" + UserName + "&")
			+ (String.IsNullOrEmpty(EncryptedPassword) ? "": "EncryptedPassword=" + EncryptedPassword + "&")
			+ (String.IsNullOrEmpty(GrantType) ? "": "GrantType=" + GrantType + "&")
			+ (String.IsNullOrEmpty(AccessToken) ? "": "AccessToken=" + AccessToken + "&")
			+ (String.IsNullOrEmpty(TokenType) ? "": "TokenType=" + TokenType + "&")
			+ (String.IsNullOrEmpty(ExpiresIn) ? "": "ExpiresIn=" + ExpiresIn + "&")
			+ (!Issued.HasValue ? "": "Issued=" + Issued + "&")
			+ (String.IsNullOrEmpty(Error) ? "": "Error=" + Error + "&")
			+ (String.IsNullOrEmpty(ErrorDescription) ? "": "ErrorDescription=" + ErrorDescription + "&")
			+ (!CreatedBy.HasValue ? "": "CreatedBy=" + CreatedBy + "&")
			+ (!CreatedOn.HasValue ? "": "CreatedOn=" + CreatedOn + "&")
			+ (!UpdatedBy.HasValue ? "": "UpdatedBy=" + UpdatedBy + "&")
			+ (!UpdatedOn.HasValue ? "": "UpdatedOn=" + UpdatedOn + "&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion=" + SysRowVersion + "&"
			+ (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ "&"
			;
        }
		public string ToStringUrl() {
           return ToStringUrlParameters(false).Replace("WsRegencyRequest?", "").Replace("&", "").Replace("=", "");
        }
		
        public virtual async Task<ICollection<WsRegencyRequestTrans>> WsRegencyRequestTransWsRegencyRequestFKs( string sqlFilter = "") { return null; }
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize=25)
        {
			return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
				+ ",@_Filter = " + Utils.valNull(search)
				+ ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_PreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private ErpWeb.Services.Models.WsRegencyAPI _WsRegencyAPI;
        [ForeignKey("WsRegencyAPIFK"),InverseProperty("WsRegencyRequestWsRegencyAPIFKs")]
		public virtual ErpWeb.Services.Models.WsRegencyAPI WsRegencyAPIWsRegencyAPIFK
        {
            get { return WsRegencyAPIFK >= 1? _WsRegencyAPI ?? (_WsRegencyAPI = DTO.WsRegencyAPI_X("WsRegencyAPI?EntryID="+WsRegencyAPIFK)[0]) : null; }
        }
	
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public string AccessToken { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public string EncryptedPassword { get; set; }
	    public int EntryID { get; set; }
	    public string Error { get; set; }
	    public string ErrorDescription { get; set; }
	    public DateTime? Expires { get; set; }
	    public string ExpiresIn { get; set; }
	    public string GrantType { get; set; }
	    public bool IsDeleted { get; set; }
	    public DateTime? Issued { get; set; }
	    public string SysRef { get; set; }
	    public long SysRowVersion { get; set; }
	    public string TokenType { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	    public string UserName { get; set; }
	    public int WsRegencyAPIFK { get; set; }
	}
}
