/*
 * Maps rows of the dbo.tbHotelStaysAttachmentType table to an entity, and turns an entity or a
 * query into strings. ToStringUrlParameters writes every column as an ampersand-delimited
 * name=value list wrapped in a "new HotelStaysAttachmentType_X(" prefix. ToString, ToStringJson
 * and ToStringUrl all start from that text and reshape it with ordered Replace calls. The static
 * ALL and Row* methods build EXEC command text for the procedure named in the static SysDataSP,
 * taking the user id and session id from session values, so SysDataSP has to be assigned before
 * any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[Table("tbHotelStaysAttachmentType", Schema = "dbo")]
	public partial class HotelStaysAttachmentType
	{
		#region fields
		/// <summary>
		/// Backing fields are hidden from the debugger, so only the public properties at the end of
		/// the class show when an instance is inspected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _HotelStaysAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsRequired; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		#endregion
		#region Db

		/// <summary>
		/// Static and shared by every instance; _SelectSQL reads it, giving SELECT TOP 1000 * FROM
		/// [dbo].[tbHotelStaysAttachmentType].
		/// </summary>
		private static string _Schema = "dbo";

		/// <summary>
		/// Gets model Name
		/// </summary>
		public string _ModelName => nameof(HotelStaysAttachmentType);


		/// <summary>
		/// Gets table name 
		/// </summary>
		public string _TableName => "tbHotelStaysAttachmentType";

		/// <summary>
		/// Gets the SELECT TOP 1000 SQL command for this table.
		/// </summary>
		public string _SelectSQL => $@"SELECT TOP 1000 * FROM [{_Schema}].[{_TableName}]";


		#endregion

		/// <summary>
		/// Rewrites the URL-parameter text into a call-like string. For EntryID 5 and name Invoice,
		/// the result begins
		/// HotelStaysAttachmentType_X.SQL(?EntryID=5HotelStaysAttachmentTypeName=InvoiceIsRequired=True,
		/// because every ampersand is dropped and the pairs run together.
		/// </summary>
		public override string ToString()
		{
			string s=this.ToStringUrlParameters();
			s = s.Replace(@"new HotelStaysAttachmentType_X(",@"HotelStaysAttachmentType_X.SQL(");
			// Must run before the next line, because that line removes every ampersand and the
			// EntryID marker would be lost.
			s = s.Replace("&EntryID", "?EntryID");
			s = s.Replace("&","");

			return s;
		}

		/// <summary>
		/// Converts this object to a string that can be used to create this object using AJAX/ JSON.
		/// </summary>
		/// <returns>A string containing JSON code that can be used by HTTP AJAX calls to create this object on the server.</returns>
		public string ToStringJson(bool withParents = true)
		{
			// withParents is forwarded to ToStringUrlParameters.
			string s = ToStringUrlParameters(withParents);

			s = s.Replace(@"new HotelStaysAttachmentType_X(",@"HotelStaysAttachmentType_X.SQL(");
			s=s.Replace("&EntryID","?EntryID");
			// Order matters: ampersands become quotes first, then the ? marked on EntryID, and =
			// last. With this order, "&EntryID=5&&HotelStaysAttachmentTypeName=Invoice&" becomes
			// 'EntryID':'5''HotelStaysAttachmentTypeName':'Invoice'. Any ?, & or = inside a value
			// is rewritten the same way.
			s=s.Replace("&","'");
			s=s.Replace("?","'");
			s=s.Replace("=","':'");

			return s;
		}
		
		/// <summary>
		/// Converts this object to a string that can be used to create this object using QueryString.
		/// </summary>
		/// <returns>A string containing URL Parameters that can be used by HTTP AJAX calls to create this object on the server.
		/// </returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each column adds "&Name=value&" when it has a value. A null nullable column adds
			// "&Name=NULL" with no trailing ampersand. A null or empty name becomes NULL. EntryID
			// below 1 is written with an empty value. Booleans print as True or False, and dates
			// use the current culture's ToString format. SysRowVersion is last and has no trailing
			// ampersand before the closing parenthesis.
			return	$@"new HotelStaysAttachmentType_X("+
				(EntryID>=1 ? "&EntryID="+ EntryID.ToString()+"&" : "&EntryID=")+
				(string.IsNullOrEmpty(HotelStaysAttachmentTypeName) ? "&HotelStaysAttachmentTypeName=NULL" : "&HotelStaysAttachmentTypeName="+ HotelStaysAttachmentTypeName +"&")+
				"&IsRequired="+ IsRequired+"&"+
				(CreatedBy==null?"&CreatedBy=NULL":"&CreatedBy="+CreatedBy.ToString()+"&")+
				(CreatedOn==null?"&CreatedOn=NULL":"&CreatedOn="+CreatedOn.ToString()+"&")+
				(UpdatedBy==null?"&UpdatedBy=NULL":"&UpdatedBy="+UpdatedBy.ToString()+"&")+
				(UpdatedOn==null?"&UpdatedOn=NULL":"&UpdatedOn="+UpdatedOn.ToString()+"&")+
				"&IsDeleted="+ IsDeleted+"&"+
				"&SysRowVersion="+ SysRowVersion+""+
				")";
		}
		
		public string ToStringUrl()
		{
			// Strips the prefix, every closing parenthesis (including any inside a value) and
			// every ampersand. For EntryID 5 the output starts
			// EntryID=5HotelStaysAttachmentTypeName=.
			return ToStringUrlParameters(false).Replace("new HotelStaysAttachmentType_X(", "").Replace(")", "").Replace("&",""); 
		}
			
		#region Joins

		/// <summary>
		/// Gets the collection of HotelStaysAttachment  where HotelStaysAttachmentTypeFK equals this.EntryID.
		/// <para>Optionally it takes a string argument to add more command to the SQL query used to create the collection.
		/// </para>
		/// </summary>
		/// <param name="sqlFilter">
		///		Set to the string inside the WHERE part of a SQL query:
		///		For example: SELECT * FROM table WHERE "&lt;sqlFilter&gt;".
		///</param>
		public virtual async Task<ICollection<HotelStaysAttachment>> HotelStaysAttachmentAttachmentTypes(string sqlFilter="")
		{
			return null;
}
		#endregion

		#region SP Calls
		/// <summary>
		/// Gets a command to call the stored procedure that returns a JSON response for many records
		/// </summary>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		/// <param name="pageNo">
		///		Page number return data for
		///</param>
		/// <param name="pageSize">
		///		 Page size. Value of 0 will return all records.
		///</param>
		public static string ALL(string search = "", int pageNo=1, int pageSize = 25 ) 
		{
			// Numbers are formatted with the invariant culture so page values never pick up
			// culture-specific digits or separators. A null session value falls back to the
			// literal NULL, and the session id goes through SingleQuotesExceptNull before it is
			// placed in the command.
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", "+ 
			"@PageSize = "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets command to call the stored procedure that returns a JSON response for the first record.
		/// </summary>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowFirst(int id, string search = "") 
		{
			// Builds the same command as ALL with paging pinned to @PageNo 1 and @PageSize 1.
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 1, "+
			"@PageSize = 1";
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the last record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowLast(int id, string search = "") 
		{
			// Sends @PageNo 0 and places id, formatted with the invariant culture, in @PageSize.
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the previous record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowPrevious(int id, string search = "") 
		{
			// Produces exactly the same text as RowLast and RowNext for the same id and search, so
			// the procedure receives no value that tells these three calls apart.
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+ 
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the next record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowNext(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+ 
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		}
		#endregion
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// ToStringUrlParameters treats values below 1 as not yet assigned and writes an empty
		/// EntryID.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string HotelStaysAttachmentTypeName { get { return _HotelStaysAttachmentTypeName; } set { _HotelStaysAttachmentTypeName = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		/// <summary>
		/// Static, so one procedure name serves every instance and every command builder in this
		/// class; while it is null, string concatenation puts nothing after EXEC.
		/// </summary>
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		/// <summary>
		/// Static and never assigned here, so it stays null until set elsewhere; it is separate
		/// from the instance _TableName, which always returns the fixed table name.
		/// </summary>
		public static string TableName { get; set; }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	} // End Class
} // End Namespace
