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
	#if REPEAT // built in AdvertCategory.cs
	[Table("tbAdvertCategory", Schema="dbo")]
	#endif
	public partial class AdvertCategory
	{
		public   AdvertCategory()
		{
		}

		//columns
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertCategoryName;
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

		#if REPEAT // built in AdvertCategory.cs
		public string _ModelName { get { return "AdvertCategory"; } }
		public string _TableName { get { return "tbAdvertCategory"; } }
		public string _SelectSQL { get { return "SELECT tbAdvertCategory.EntryID, tbAdvertCategory.AdvertCategoryName, tbAdvertCategory.CreatedBy, tbAdvertCategory.CreatedOn, tbAdvertCategory.UpdatedBy, tbAdvertCategory.UpdatedOn, tbAdvertCategory.IsDeleted, tbAdvertCategory.SysRowVersion FROM tbAdvertCategory "; } }
		#endif

		public override string ToString()
		{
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
			s = s.Replace("\"", "~!¬1"); // JSON char
			s = s.Replace("\n", "~!¬2");
			s = s.Replace("\r", "~!¬3");
			return s;
		}
		///<param name="withParents">false - Do not get referenced parents</param> 
		#if REPEAT // built in AdvertCategory.cs
		public string ToStringUrlParameters(bool withParents=false)  // (url parameters)
		{ //"/" ID paramater for Post/Get (read in C#), "&" multiple parameters, "?" optional parameters, "," parameter and last or next list.
			string t = ",EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&";
			t += "AdvertCategoryName=" + (string.IsNullOrEmpty(AdvertCategoryName) ? "" : AdvertCategoryName) + "&";
			t += "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&";
			t += "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&";
			t += "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&";
			t += "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&";
			t += "IsDeleted=" + IsDeleted + "&";
			t += "SysRowVersion=" + SysRowVersion + "&";
			return t;
		}
		#endif
		public string ToStringUrl()  // (url absolute names)
		{
			string t = ToStringUrlParameters(false);
			t = t.Replace(",", "");
			t = t.Replace("?", "");
			t = t.Replace("&", "");
			return t;
		}

		#if REPEAT // built in AdvertCategory.cs
		public async virtual Task<ICollection<JobAdvert>> JobAdvertAdvertCategoryFKs(string sqlFilter = "")
		{
			return await DataBase.GetListAsync<JobAdvert>("SELECT * FROM [JobAdvert] /**innerjoin**/ WHERE [AdvertCategoryID] = '" + EntryID.ToString().Replace("'", "''") + "' " + sqlFilter + "");
		}
		#endif

		private static string SP = "spSysData_SEL";
		#if REPEAT // built in AdvertCategory.cs
		public static string SysDataSP { private get { return SP; } set { SP = value; } }
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ 
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
			 + "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			 + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
			 + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			 + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
			;
		}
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
	}
	public partial class AdvertCategory_Search
	{
		//column Search
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertCategoryName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String _AdvertCategoryName_2;

		private string SP = "spSysData_SEL";
		#if REPEAT // built in AdvertCategory.cs
		public string SysDataSP { private get { return SP; } set { SP = value; } }
		#endif

		#if REPEAT // built in AdvertCategory.cs
		public string Search()
		{
			return SysDataSP + "/?SearchText=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ "&AppSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
				+ (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (AdvertCategoryName_1 == null ? "" : "&AdvertCategoryName_1=" + System.Uri.EscapeDataString(Utils.valNull(AdvertCategoryName_1, false)))
				;
		}
		#endif
	}
}
