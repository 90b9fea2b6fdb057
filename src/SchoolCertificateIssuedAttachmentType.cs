/*
 * Describes one row of tbSchoolCertificateIssuedAttachmentType and turns it into text in two ways.
 * ToStringUrlParameters builds a "?Name=value&" string from the fields, and ToString, ToStringJson
 * and ToStringUrl each reshape that string by replacing characters. The static methods build
 * "exec" command text for the procedure named in the shared static SysDataSP. Every static method
 * reads SysDataSP, so it must be set before any command is built. The methods only return text;
 * running the command is left to the caller.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbSchoolCertificateIssuedAttachmentType", Schema="dbo")]
	public partial class SchoolCertificateIssuedAttachmentType
	{
		private static String _OrderBy = "SchoolCertificateIssuedAttachmentTypeByDEC";
		/// <summary>
		/// Only values of 1 or more appear in ToStringUrlParameters, so a row still at the default
		/// 0 leaves EntryID out.
		/// </summary>
		public int EntryID { get; set; }
		public String SchoolCertificateIssuedAttachmentTypeName { get; set; }
		/// <summary>
		/// This is written to the parameter string on every call as True or False, unlike the
		/// nullable audit fields, which are skipped when null.
		/// </summary>
		public bool IsRequired { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public Int64 SysRowVersion { get; set; }
		public string _ModelName { get { return "SchoolCertificateIssuedAttachmentType"; } }
		public string _TableName { get { return "tbSchoolCertificateIssuedAttachmentType"; } }
		/// <summary>
		/// Selects every column under the alias TT and ends with a space, so a caller can append a
		/// WHERE or ORDER BY clause directly.
		/// </summary>
		public string _SelectSQL { get { return "select TT.* from tbSchoolCertificateIssuedAttachmentType TT "; } }
		/// <summary>
		/// Turns every &amp; separator into §. For example, a row with only EntryID set to 5 gives
		/// "?EntryID=5§IsRequired=False§IsDeleted=False§SysRowVersion=0§".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("&", "§").Replace("? ", "?").Replace("&", "");}
		/// <summary>
		/// Also uses § as the separator, then turns double quotes into | and drops every ?,
		/// including the leading one. Values are inserted as they are, so an &amp;, ? or quote
		/// inside the name is changed the same way.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "§").Replace("? ", "?").Replace("\"", "|").Replace("{ §", "{").Replace("?", "");}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Field order is fixed and each pair ends with &, so the result always ends with &.
			// Strings and nullable fields are skipped when empty or null, and dates use the
			// current culture's format. Example: EntryID 7, name "Transcript" and IsRequired true
			// give
			// "?EntryID=7&SchoolCertificateIssuedAttachmentTypeName=Transcript&IsRequired=True&IsDeleted=False&SysRowVersion=0&".
			String parameters = "?" 
				+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
				+ (String.IsNullOrEmpty(SchoolCertificateIssuedAttachmentTypeName) ? "" : "SchoolCertificateIssuedAttachmentTypeName=" + SchoolCertificateIssuedAttachmentTypeName + "&")
				+ "IsRequired=" + IsRequired.ToString() + "&"
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&";
			;
			return parameters;
		}
		/// <summary>
		/// Removes every ? and &amp; without adding a separator. EntryID 7 with everything else at
		/// its default yields "EntryID=7IsRequired=FalseIsDeleted=FalseSysRowVersion=0".
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "");}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP
				+ " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share the same prefix and differ only in the
		/// final named parameter that carries id. They only pass id on and do no navigation
		/// themselves.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{return "exec " + SysDataSP
				+ " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @EntryID_FirstRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		public static string RowLast(int id, string search = "")
		{return "exec " + SysDataSP
				+ " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @EntryID_LastRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		public static string RowPrevious(int id, string search = "")
		{return "exec " + SysDataSP
				+ " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @EntryID_PreviousRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		public static string RowNext(int id, string search = "")
		{return "exec " + SysDataSP
				+ " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @EntryID_NextRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
