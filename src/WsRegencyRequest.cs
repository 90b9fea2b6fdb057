/*
 * Models one row of tbWsRegencyRequest, holding user name, encrypted password, grant type, token
 * and error fields. It builds the same kinds of SQL command text and display strings as the other
 * models. ALL and the Row navigation methods produce an EXEC of the shared SysDataSP procedure
 * that targets 'tp_2_WsRegencyRequest_Search'. ToStringUrlParameters is the one formatter, and
 * ToString, ToStringJson and ToStringUrl reshape its output. The parent WsRegencyAPI row is loaded
 * on first read through DTO and cached in a private field.
 */
using System.Linq;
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


/// <summary>
/// Shared by all instances. Setting it through SysDataSP changes the procedure named by every
/// command string this class builds from then on.
/// </summary>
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
        /// <summary>
        /// Never printed as stored: every string formatter writes "******" in its place whenever it
        /// is non-empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _EncryptedPassword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _GrantType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _AccessToken;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _TokenType;
        /// <summary>
        /// Kept as text, unlike Issued and Expires, so it is printed as given with no date
        /// formatting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExpiresIn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _Issued;
        /// <summary>
        /// Has no entry in ToStringUrlParameters, so it never appears in ToString, ToStringJson or
        /// ToStringUrl output.
        /// </summary>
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

        /// <summary>
        /// Strips the "WsRegencyRequest?" prefix and all "&amp;" separators, joining the name=value
        /// pairs with nothing between them.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace(Environment.NewLine,"").Replace("WsRegencyRequest?", "").Replace("&","");
        }
        public string ToStringJson(bool withParents = true) {
            // Maps "=" to ":" and deletes underscores, so a GrantType of "client_credentials"
            // prints as "GrantType:clientcredentials". withParents defaults to true, which reads
            // the parent and may query the database.
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "").Replace("WsRegencyRequest?", "").Replace("&", "&").Replace("=", ":").Replace("_", "");
        }
        /// <summary>
        /// String fields are added only when non-empty, nullable values only when set, and the key
        /// only when at least 1. The password is replaced by "******", Expires is left out, and
        /// IsDeleted and SysRowVersion are always written. A second "&amp;" always ends the text.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
           return "WsRegencyRequest?"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
			+ (WsRegencyAPIFK < 1 ? "" : withParents? "WsRegencyAPIWsRegencyAPIFK="+WsRegencyAPIWsRegencyAPIFK.ToStringUrlParameters(withParents)+"&": "WsRegencyAPIFK=" + WsRegencyAPIFK + "&")
			+ (String.IsNullOrEmpty(UserName) ? "": "UserName=" + UserName + "&")
			+ (String.IsNullOrEmpty(EncryptedPassword) ? "": "EncryptedPassword=******&")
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
		/// <summary>
		/// Like ToString but keeps any newline characters that the field values contain.
		/// </summary>
		public string ToStringUrl() {
           return ToStringUrlParameters(false).Replace("WsRegencyRequest?", "").Replace("&", "");
        }
		
        public virtual async Task<ICollection<WsRegencyRequestTrans>> WsRegencyRequestTransWsRegencyRequestFKs( string sqlFilter = "") { return null; }
        /// <summary>
        /// The setter is public and the getter private, so callers can switch the procedure but
        /// only this class reads the name.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize=25)
        {
			return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
				+ ",@_Filter = " + Utils.valNull(search)
				+ ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_FirstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_PreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SP_Name = 'tp_2_WsRegencyRequest_Search' "
                + ",@_Filter = " + Utils.valNull(search)
                + ", @pageNo = 0, @pageSize = 0, @_withNavigation = 1,@_NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Holds the parent WsRegencyAPI once it has been loaded. It stays null when no matching
        /// row exists.
        /// </summary>
        private ErpWeb.Services.Models.WsRegencyAPI _WsRegencyAPI;
        [ForeignKey("WsRegencyAPIFK"),InverseProperty("WsRegencyRequestWsRegencyAPIFKs")]
		public virtual ErpWeb.Services.Models.WsRegencyAPI WsRegencyAPIWsRegencyAPIFK
        {
            // Keys below 1 give null with no query. Otherwise the DTO select runs until a row is
            // found and cached. A miss leaves the cache null, so every read repeats the query.
            get { return WsRegencyAPIFK >= 1? _WsRegencyAPI ?? (_WsRegencyAPI = DTO.WsRegencyAPI_X("SELECT * FROM tbWsRegencyAPI WHERE EntryID = "+WsRegencyAPIFK).FirstOrDefault()) : null; }
        }
	
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public string AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }
	    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public string EncryptedPassword { get { return _EncryptedPassword; } set { _EncryptedPassword = value; } }
	    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public string Error { get { return _Error; } set { _Error = value; } }
	    public string ErrorDescription { get { return _ErrorDescription; } set { _ErrorDescription = value; } }
	    /// <summary>
	    /// Stored and exposed like the other columns but, as noted on its field, absent from every
	    /// string formatter.
	    /// </summary>
	    public System.DateTime? Expires { get { return _Expires; } set { _Expires = value; } }
	    public string ExpiresIn { get { return _ExpiresIn; } set { _ExpiresIn = value; } }
	    public string GrantType { get { return _GrantType; } set { _GrantType = value; } }
	    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    public System.DateTime? Issued { get { return _Issued; } set { _Issued = value; } }
	    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public string TokenType { get { return _TokenType; } set { _TokenType = value; } }
	    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	    public string UserName { get { return _UserName; } set { _UserName = value; } }
	    public int WsRegencyAPIFK { get { return _WsRegencyAPIFK; } set { _WsRegencyAPIFK = value; } }
	}
}
