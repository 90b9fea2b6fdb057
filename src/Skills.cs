using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// There are no comments for Skills in the schema.
	/// </summary>
	[Table("tbSkills", Schema = "dbo")]
	public partial class Skills
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _pk; // Primary key
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SkillsName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Abbrev;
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

		public Skills()
		{
		}

		// Columns EntryID, SkillsName, Abbrev, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion 
		public string _ModelName { get { return "Skills"; } }
		public string _TableName { get { return "[dbo].[tbSkills]"; } }

		/// <summary>
		/// The name of the SELECT columns when this class type fetches data.
		/// </summary>
		public string _SelectSQL { get { return "tbSkills.EntryID, tbSkills.SkillsName, tbSkills.Abbrev, tbSkills.CreatedBy, tbSkills.CreatedOn, tbSkills.UpdatedBy, tbSkills.UpdatedOn, tbSkills.IsDeleted, tbSkills.SysRowVersion"; } }

		/// <summary>
		/// Returns the core data that represents class.
		/// </summary>
		/// <returns>Returns the core data that represents class.</returns>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@"\'", "'").Replace(@"\""", "").Replace("'", "");
		}

		/// <summary>
		/// Returns the core data, in the form of a JSON object, that represents the class instance.
		/// </summary>
		/// <returns>Returns the core data, in the form of a JSON object, that represents the class instance.</returns>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"\'", "'").Replace(@"\""", "").Replace("'", "").Replace(@"\", @"\\").Replace("\"", "'").Replace("\r\n", ""); // All quotations need escaping
		}

		/// <summary>
		/// Returns the core data, in the form of a URL, that represents the class instance.
		/// </summary>
		/// <returns>Returns the core data, in the form of a URL, that represents the class instance.</returns>
		public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) +
                (string.IsNullOrEmpty(SkillsName) ? "" : "&SkillsName=" + SkillsName) +
                (string.IsNullOrEmpty(Abbrev) ? "" : "&Abbrev=" + Abbrev) +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString()) +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString()) +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                "";
        }

		/// <summary>
		/// Returns the core data, in the form of a URL, that represents the class instance.
		/// </summary>
		/// <returns>Returns the core data, in the form of a URL, that represents the class instance.</returns>
		public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }
		public virtual async Task<ICollection<EmployeeSkills>> EmployeeSkillsSkillsFKs(string sqlFilter = "")
		{
			using (var conn = MyCode.Utils.NewConnection())
			using (var strm = await MyCode.Utils.V("SELECT * FROM [dbo].[tbEmployeeSkills] WHERE SkillsFK = @id " + sqlFilter, new System.Data.SqlClient.SqlParameter("@id", EntryID)).ConfigureAwait(false))
			{
				return DTO.EmployeeSkills(strm);
			}
		}
		public static string SysDataSP { private get; set;  } = "ERP.usp_Data_Odata"; // Do not itend or change this line.

		/// <summary>
		/// All records in tbSkills (Limited to 25 records).
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + ",null," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		}

		/// <summary>
		/// tbSkills first record.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string RowFirst(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + ",FIRST," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// tbSkills last record.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string RowLast(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + ",LAST," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The tbSkills row previous to this row.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this tbSkills row.</returns>
		public static string RowPrevious(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + ",PREVIOUS," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The tbSkills row next to this row.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this tbSkills row.</returns>
		public static string RowNext(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + ",NEXT," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Abbrev { get { return _Abbrev; } set { _Abbrev = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SkillsName { get { return _SkillsName; } set { _SkillsName = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string Description { get; set; }
		public string SysRef { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Skills_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SkillsName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SkillsName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Abbrev_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Abbrev_2;

		public string SysDataSP { private get; set;  } = "ERP.usp_Data_Odata"; // Do not itend or change this line.

		/// <summary>
		/// A search stored procedure call.
		/// </summary>
		/// <returns>An SQL procedure for a search call of this type.</returns>
		public string Search()
		{
		    return $"set context_info {SysDataSP};exec dbo.usp_tbSkills_ROW_Search " + 
						Utils.GetSessionValue(Sessions.UserEntryID) + "," + 
						Utils.GetSessionValue(Sessions.SessionID) + 
						(EntryID_1   == null ? "" : ",EntryID = "  + Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2   == null ? "" : ","            + Utils.valNull(EntryID_2.ToString(), true)) +
						(SkillsName_1== null  ? "" : ",LIKE:SkillsName = "+ Utils.valNull(SkillsName_1, false)) +
                        (Abbrev_1== null  ? "" : ",LIKE:Abbrev = "+ Utils.valNull(Abbrev_1, false));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Abbrev_1 { get { return _Abbrev_1; } set { _Abbrev_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string SkillsName_1 { get { return _SkillsName_1; } set { _SkillsName_1 = value; } }
	}
}
