/*
 * Maps one row of tbWsUbnAuthorizationToken: the credentials and token response stored against a
 * WsUbnApi record. It builds comma-separated key=value strings of its non-empty fields, and the
 * password is always masked. Static methods build EXEC statements for a stored procedure, passing
 * the session's user and session IDs before the model name and paging or navigation arguments. The
 * parent WsUbnApi is loaded on first access and cached in a private field.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsUbnAuthorizationToken", Schema = "dbo")]
	public class WsUbnAuthorizationToken
	{
		public string _ModelName { get { return "WsUbnAuthorizationToken"; } }
		public string _TableName { get { return "tbWsUbnAuthorizationToken"; } }
		/// <summary>
		/// Reads go through the view rather than the table named in _TableName.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM vWsUbnAuthorizationToken"; } }
		public int EntryID { get; set; }
		public int WsUbnApiFK { get; set; }
		public string CustomerID { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string Token { get; set; }
		public string ResponseCode { get; set; }
		public string ErrorMessage { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Holds the parent once the WsUbnApiWsUbnApiFK getter has loaded it.
		/// </summary>
		private WsUbnApi _WsUbnApiWsUbnApiFK;

		public WsUbnAuthorizationToken() {}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("Table=","").Replace("IModel.",  "Models.").Replace(", Models.", "");
		}

		public string ToStringJson( bool withParents = true)
		{
			// With withParents on by default, the parent's own parameter string is nested in place
			// of WsUbnApiFK before these text replacements run.
			return ToStringUrlParameters(withParents).Replace("Table=", "")
				.Replace("IModel.", "Models.")
				.Replace(", Models.", ", ")
				.Replace("=,", "null,")
				.Replace("=True", "=true")
				.Replace("=False", "=false");
		}

		/// <summary>
		/// Omits IDs below 1, null or empty strings and null nullable values, but always writes
		/// IsDeleted and SysRowVersion. For example, EntryID=5 and UserName="a" give
		/// "Table=tbWsUbnAuthorizationToken,EntryID=5,UserName=a,IsDeleted=False,SysRowVersion=0".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"Table={_TableName}"
				+ (EntryID < 1 ? "" : $",EntryID={EntryID}")
				+ (WsUbnApiFK < 1 ? "" : (!withParents ? $",WsUbnApiFK={WsUbnApiFK}" : $",WsUbnApiWsUbnApiFK={WsUbnApiWsUbnApiFK.ToStringUrlParameters(withParents)}"))
				+ (String.IsNullOrEmpty(CustomerID) ? "" : $",CustomerID={CustomerID}")
				+ (String.IsNullOrEmpty(UserName) ? "" : $",UserName={UserName}")
				+ (String.IsNullOrEmpty(Password) ? "" : $",Password=******")
				+ (String.IsNullOrEmpty(Token) ? "" : $",Token={Token}")
				+ (String.IsNullOrEmpty(ResponseCode) ? "" : $",ResponseCode={ResponseCode}")
				+ (String.IsNullOrEmpty(ErrorMessage) ? "" : $",ErrorMessage={ErrorMessage}")
				+ (!CreatedBy.HasValue ? "" : $",CreatedBy={CreatedBy}")
				+ (!CreatedOn.HasValue ? "" : $",CreatedOn={CreatedOn}")
				+ (!UpdatedBy.HasValue ? "" : $",UpdatedBy={UpdatedBy}")
				+ (!UpdatedOn.HasValue ? "" : $",UpdatedOn={UpdatedOn}")
				+ $",IsDeleted={IsDeleted}"
				+ $",SysRowVersion={SysRowVersion}"
				+ (String.IsNullOrEmpty(SysRef) ? "" : $",SysRef={SysRef}");
		}

		public string ToStringUrl()
		{
			// Strips every ", " sequence, including any inside field values.
			return ToStringUrlParameters().Replace("Table=", "").Replace("IModel.",  "").Replace(", ", "");
		}

		#region Query Methods & SP

		/// <summary>
		/// The getter is private, so outside code can only redirect which procedure the builders
		/// call.
		/// </summary>
		public static string SysDataSP { private get; set; } = "usp_SysQueryStringDecode"; 

		/// <summary>
		/// Numbers use the invariant culture so the page arguments never carry culture-specific
		/// formatting.
		/// </summary>
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC "+ SysDataSP  + " '" 
				+ Utils.GetSessionValue(Sessions.UserEntryID)  +"'" 
				+ ",'" + Utils.GetSessionValue(Sessions.SessionID)  +"'" 
				+ ",'Models.WsUbnAuthorizationToken'," + Utils.valNull(search) +", "
				+ pageNo.ToString(CultureInfo.InvariantCulture) +", "+ pageSize.ToString(CultureInfo.InvariantCulture) ;
		}

		/// <summary>
		/// The navigation builders differ only in their last two arguments: First sends NULL then
		/// id, Last sends id then NULL, Previous sends id then '&lt;', and Next sends id then
		/// '&gt;'.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "EXEC "+ SysDataSP + " '" 
				+ Utils.GetSessionValue(Sessions.UserEntryID)  +"'" 
				+ ",'" + Utils.GetSessionValue(Sessions.SessionID)  +"'" 
				+",'Models.WsUbnAuthorizationToken'," + Utils.valNull(search) 
				+ ",'EntryID',NULL," + id.ToString(CultureInfo.InvariantCulture) ;
		}

		public static string RowLast(int id, string search="")
		{
			return "EXEC "+ SysDataSP + " '" 
				+ Utils.GetSessionValue(Sessions.UserEntryID)  +"'" 
				+ ",'" + Utils.GetSessionValue(Sessions.SessionID)  +"'" 
				+",'Models.WsUbnAuthorizationToken'," + Utils.valNull(search) 
				+ ",'EntryID'," + id.ToString(CultureInfo.InvariantCulture) + ",NULL" ;
		}

		public static string RowPrevious(int id, string search="")
		{
			return "EXEC "+ SysDataSP + " '" 
				+ Utils.GetSessionValue(Sessions.UserEntryID)  +"'" 
				+ ",'" + Utils.GetSessionValue(Sessions.SessionID)  +"'" 
				+",'Models.WsUbnAuthorizationToken'," + Utils.valNull(search) 
				+ ",'EntryID'," + id.ToString(CultureInfo.InvariantCulture) + ",'<'" ;
		}

		public static string RowNext(int id, string search="")
		{
			return "EXEC "+ SysDataSP + " '" 
				+ Utils.GetSessionValue(Sessions.UserEntryID)  +"'" 
				+ ",'" + Utils.GetSessionValue(Sessions.SessionID)  +"'" 
				+",'Models.WsUbnAuthorizationToken'," + Utils.valNull(search) 
				+ ",'EntryID'," + id.ToString(CultureInfo.InvariantCulture) + ",'>'" ;
		}
		#endregion
		
		#region Many to One
		[ForeignKey("WsUbnApiFK"), InverseProperty("WsUbnAuthorizationTokenWsUbnApiFKs")]
		public virtual WsUbnApi WsUbnApiWsUbnApiFK {
			get {
				// Zero or negative keys mean there is no parent, so no query runs.
				if(WsUbnApiFK < 1) return null; 
				// The query runs only while the cache is null, so a key that matches no row is
				// queried again on every access.
				if (_WsUbnApiWsUbnApiFK == null) _WsUbnApiWsUbnApiFK = DTO.WsUbnApi_X("SELECT * FROM tbWsUbnApi WHERE EntryID = " + WsUbnApiFK.ToString()).FirstOrDefault();
				return _WsUbnApiWsUbnApiFK;
			}
		}
		#endregion
		
		
	}
}
