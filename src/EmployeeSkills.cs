using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// There are no comments for EmployeeSkills in the schema.
	/// </summary>
	[Table("tbEmployeeSkills", Schema = "dbo")]
	public partial class EmployeeSkills
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _pk; // Primary key
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EmployeeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SkillsFK;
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		// Foreign keys
		private Employee __EmployeeEmployeeFK;
		private Skills __SkillsSkillsFK;

		public EmployeeSkills()
		{
		}

		// Columns EntryID, EmployeeFK, SkillsFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef 
		public string _ModelName { get { return "EmployeeSkills"; } }
		public string _TableName { get { return "[dbo].[tbEmployeeSkills]"; } }

		/// <summary>
		/// The name of the SELECT columns when this class type fetches data.
		/// </summary>
		public string _SelectSQL { get { return "tbEmployeeSkills.EntryID, tbEmployeeSkills.EmployeeFK, tbEmployeeSkills.SkillsFK, tbEmployeeSkills.CreatedBy, tbEmployeeSkills.CreatedOn, tbEmployeeSkills.UpdatedBy, tbEmployeeSkills.UpdatedOn, tbEmployeeSkills.IsDeleted, tbEmployeeSkills.SysRowVersion, tbEmployeeSkills.SysRef"; } }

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
                (EmployeeFK < 1 ? "" : (withParents ? "&EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) : "&EmployeeFK=" + EmployeeFK.ToString())) +
                (SkillsFK < 1 ? "" : (withParents ? "&SkillsSkillsFK=" + SkillsSkillsFK.ToStringUrlParameters(withParents) : "&SkillsFK=" + SkillsFK.ToString())) +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString()) +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString()) +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef);
        }

		/// <summary>
		/// Returns the core data, in the form of a URL, that represents the class instance.
		/// </summary>
		/// <returns>Returns the core data, in the form of a URL, that represents the class instance.</returns>
		public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
        }
		[InverseProperty("EmployeeSkillsEmployeeFKs")][ForeignKey("EmployeeFK")]
		public virtual Employee EmployeeEmployeeFK { 
			get
			{
				if (EmployeeFK < 1) { return null; }
				return __EmployeeEmployeeFK ?? (__EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID = " + EmployeeFK.ToString()).FirstOrDefault());
			}
		}

		[InverseProperty("EmployeeSkillsSkillsFKs")][ForeignKey("SkillsFK")]
		public virtual Skills SkillsSkillsFK { 
			get
			{
				if (SkillsFK < 1) { return null; }
				return __SkillsSkillsFK ?? (__SkillsSkillsFK = DTO.Skills_X("SELECT * FROM tbSkills WHERE tbSkills.EntryID = " + SkillsFK.ToString()).FirstOrDefault());
			}
		}
		public static string SysDataSP { private get; set;  } = "ERP.usp_Data_Odata"; // Do not itend or change this line.

		/// <summary>
		/// All records in tbEmployeeSkills (Limited to 25 records).
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",null," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		}

		/// <summary>
		/// tbEmployeeSkills first record.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string RowFirst(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",FIRST," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// tbEmployeeSkills last record.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this row.</returns>
		public static string RowLast(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",LAST," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The tbEmployeeSkills row previous to this row.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this tbEmployeeSkills row.</returns>
		public static string RowPrevious(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",PREVIOUS," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The tbEmployeeSkills row next to this row.
		/// For particular criteria such as those rows needing to be joined and filters please use Search()
		/// </summary>
		/// <returns>An SQL procedure for this tbEmployeeSkills row.</returns>
		public static string RowNext(int id, string search = "")
		{
			return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",NEXT," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
		public int EntryID { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int SkillsFK { get { return _SkillsFK; } set { _SkillsFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeSkills_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EmployeeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _EmployeeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _SkillsFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int?   _SkillsFK_2;

		public string SysDataSP { private get; set;  } = "ERP.usp_Data_Odata"; // Do not itend or change this line.

		/// <summary>
		/// A search stored procedure call.
		/// </summary>
		/// <returns>An SQL procedure for a search call of this type.</returns>
		public string Search()
		{
		    return $"set context_info {SysDataSP};exec dbo.usp_tbEmployeeSkills_ROW_Search " + 
						Utils.GetSessionValue(Sessions.UserEntryID) + "," + 
						Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
						(EntryID_1   == null ? "" : ",EntryID = "   + Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2   == null ? "" : ","            + Utils.valNull(EntryID_2.ToString(), true)) +
						(EmployeeFK_1   == null ? "" : ",EmployeeFK = "   + Utils.valNull(EmployeeFK_1.ToString(), true)) +
						(EmployeeFK_2   == null ? "" : ","            + Utils.valNull(EmployeeFK_2.ToString(), true)) +
						(SkillsFK_1   == null ? "" : ",SkillsFK = "   + Utils.valNull(SkillsFK_1.ToString(), true)) +
						(SkillsFK_2   == null ? "" : ","            + Utils.valNull(SkillsFK_2.ToString(), true));
		}
		public int? EmployeeFK_1 { get { return _EmployeeFK_1; } set { _EmployeeFK_1 = value; } }
		public int? EmployeeFK_2 { get { return _EmployeeFK_2; } set { _EmployeeFK_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public int? SkillsFK_1 { get { return _SkillsFK_1; } set { _SkillsFK_1 = value; } }
		public int? SkillsFK_2 { get { return _SkillsFK_2; } set { _SkillsFK_2 = value; } }
	}
}
