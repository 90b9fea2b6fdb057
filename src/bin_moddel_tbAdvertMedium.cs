/*
 * Maps rows of the dbo.tbAdvertMedium table to AdvertMedium objects, turns an object into text,
 * and builds request strings for a data stored procedure. ToStringUrlParameters makes the base
 * "name=value&" string, which ToString, ToStringJson and ToStringUrl rewrite by replacing
 * characters. The static ALL and Row* methods, and AdvertMedium_Search.Search, each put a
 * stored-procedure name in front of a query string that carries the current session's user and
 * session values. AdvertMedium keeps that name in a static field shared by all instances, while
 * AdvertMedium_Search keeps its own per instance. JobAdvertAdvertMediumFKs loads the JobAdvert
 * rows whose AdvertMediumID matches this object's EntryID.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbAdvertMedium", Schema="dbo")]
	public partial class AdvertMedium
	{
		public   AdvertMedium()
		{
		}

		//columns
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertMediumName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		public string _ModelName { get { return "AdvertMedium"; } }
		public string _TableName { get { return "tbAdvertMedium"; } }
		/// <summary>
		/// Names all eight mapped columns and ends with a space, so text added right after the
		/// table name stays a separate token.
		/// </summary>
		public string _SelectSQL { get { return "SELECT tbAdvertMedium.EntryID, tbAdvertMedium.AdvertMediumName, tbAdvertMedium.CreatedBy, tbAdvertMedium.CreatedOn, tbAdvertMedium.UpdatedBy, tbAdvertMedium.UpdatedOn, tbAdvertMedium.IsDeleted, tbAdvertMedium.SysRowVersion FROM tbAdvertMedium "; } }

		public override string ToString()
		{
			// With EntryID 5 and name Radio, ",EntryID=5&AdvertMediumName=Radio&..." becomes
			// "EntryID=5/AdvertMediumName=Radio/...". Commas inside values are removed as well,
			// not just the leading one.
			string s = ToStringUrlParameters(false);
			s = s.Replace("&&", "?");
			s = s.Replace("&", "/");
			s = s.Replace(",", "");
			return s;
		}
		///<param name="withParents">false - Do not get referenced parents</param> 
		public string ToStringJson(bool withParents = true)
		{
			string s = ToStringUrlParameters(withParents);
			s = s.Replace("&&", "?");
			s = s.Replace("&", "/");
			// The "&" replacements run before these, and quotes, line feeds and carriage returns
			// become marker sequences, so the result holds none of those raw characters when
			// placed inside a JSON string.
			s = s.Replace("\"", "~!¬1"); // JSON char
			s = s.Replace("\n", "~!¬2");
			s = s.Replace("\r", "~!¬3");
			return s;
		}
		///<param name="withParents">false - Do not get referenced parents</param> 
		public string ToStringUrlParameters(bool withParents=false)  // (url parameters)
		{ //"/" ID paramater for Post/Get (read in C#), "&" multiple parameters, "?" optional parameters, "," parameter and last or next list.
			// An EntryID below 1 is written as "null", and nullable columns without a value are
			// written as empty. The string starts with a comma and every pair ends with "&", which
			// the other To* methods depend on. Dates use the current culture's format, and
			// IsDeleted prints as True or False.
			string t = ",EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&";
			t += "AdvertMediumName=" + (string.IsNullOrEmpty(AdvertMediumName) ? "" : AdvertMediumName) + "&";
			t += "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&";
			t += "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&";
			t += "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&";
			t += "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&";
			t += "IsDeleted=" + IsDeleted + "&";
			t += "SysRowVersion=" + SysRowVersion + "&";
			return t;
		}
		public string ToStringUrl()  // (url absolute names)
		{
			// Removes every separator, so pairs run together, for example
			// "EntryID=5AdvertMediumName=Radio...".
			string t = ToStringUrlParameters(false);
			t = t.Replace(",", "");
			t = t.Replace("?", "");
			t = t.Replace("&", "");
			return t;
		}

		public async virtual Task<ICollection<JobAdvert>> JobAdvertAdvertMediumFKs(string sqlFilter = "")
		{
			return await Utils.GetModelsAsync<JobAdvert>(0, "SELECT * FROM [JobAdvert] /**innerjoin**/ WHERE [AdvertMediumID] = '" + EntryID.ToString().Replace("'", "''") + "' " + sqlFilter + "");
		}

		private static string SP = "spSysData_SEL";
		/// <summary>
		/// The setter is public and the field is static, so setting it changes the prefix of every
		/// request string built by ALL and the Row* methods in the process.
		/// </summary>
		public static string SysDataSP { private get { return SP; } set { SP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ 
			// ALL("tv", 2, 10) gives "spSysData_SEL/?SearchText=<user value>&AppSessionID=<session
			// value>&Search=tv&PageNo=2&PageSize=10". The search text is escaped for use in a URL
			// after passing through Utils.valNull, and the page numbers are formatted in the
			// invariant culture.
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			 + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			;
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same string as each other except
		/// for the last parameter's name, which carries id formatted in the invariant culture.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{ 
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{ 
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{ 
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{ 
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public string AdvertMediumName { get { return _AdvertMediumName; } set { _AdvertMediumName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AdvertMedium_Search
	{
		//column Search
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertMediumName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertMediumName_2;

		/// <summary>
		/// Per-instance copy of the procedure name; the Bind attribute on the class keeps model
		/// binding from setting SysDataSP from request data.
		/// </summary>
		private string SP = "spSysData_SEL";
		public string SysDataSP { private get { return SP; } set { SP = value; } }

		public string Search()
		{
			// A criterion is left out when it is null. An empty AdvertMediumName_1 is still sent,
			// because only null is checked. With EntryID_1 = 3 and the other criteria null, the
			// string ends "...&AppSessionID=<session value>&EntryID_1=" followed by
			// Utils.valNull("3", true).
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
				+ (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (AdvertMediumName_1 == null ? "" : "&AdvertMediumName_1=" + System.Uri.EscapeDataString(Utils.valNull(AdvertMediumName_1, false)))
				;
		}
		public string AdvertMediumName_1 { get { return _AdvertMediumName_1; } set { _AdvertMediumName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	}
}
