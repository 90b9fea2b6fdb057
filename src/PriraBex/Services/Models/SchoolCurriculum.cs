/*
 * Holds one tbSchoolCurriculum row, which links a SchoolYear to a SchoolCourse, and turns its
 * values into query-string, readable and JSON-style text. It also builds EXEC statements for the
 * shared data procedure. Every text form rewrites the output of ToStringUrlParameters. The two
 * parent getters load a row lazily and cache it, and ToStringUrlParameters reads them only when
 * withParents is true. The static builders only return text and share the procedure name held in
 * SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;



namespace ErpWeb.Services.Models {
	/// <summary>
	/// tbSchoolCurriculum
	/// </summary>
	[Table("tbSchoolCurriculum", Schema = "dbo")]
	public  class SchoolCurriculum
	{
		public SchoolCurriculum()
		{
		}

		/// <summary>
		/// Row key; a value below 1 leaves the EntryID pair out of ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// Parent key read by SchoolYearSchoolYearFK; below 1 it gives no parent and no pair in the
		/// text forms. SchoolCourseFK follows the same rule for SchoolCourseSchoolCourseFK.
		/// </summary>
		public int SchoolYearFK { get; set; }
		public int SchoolCourseFK { get; set; }
		/// <summary>
		/// Null or empty leaves the Notes pair out; otherwise the value is wrapped in single quotes
		/// as it stands.
		/// </summary>
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// IsDeleted and SysRowVersion are written on every call, even when both hold their
		/// defaults.
		/// </summary>
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Cache for SchoolYearSchoolYearFK. It is set on the first read that finds a row and never
		/// cleared, so after a later change to SchoolYearFK the getter still returns the year
		/// loaded before.
		/// </summary>
		private SchoolYear _SchoolYearSchoolYearFK;
		/// <summary>
		/// Cache for SchoolCourseSchoolCourseFK, kept under the same rule as the year cache.
		/// </summary>
		private SchoolCourse _SchoolCourseSchoolCourseFK;
	
		public string _ModelName { get { return "SchoolCurriculum"; } }
		public string _TableName { get { return "tbSchoolCurriculum"; } }
		/// <summary>
		/// Selects every table column without taking locks, plus two literal columns named after
		/// the private parent fields; these columns carry the fixed text between the bars, not
		/// parent data.
		/// </summary>
		public string _SelectSQL { get { return "SELECT t.*, '|dbo.tbSchoolCurriculumSchoolYearFK|' as [_SchoolYearSchoolYearFK], '|dbo.tbSchoolCurriculumSchoolCourseFK|' as [_SchoolCourseSchoolCourseFK] FROM tbSchoolCurriculum t WITH (NOLOCK) "; } }

		/// <summary>
		/// Serializes the object to a readable string
		/// </summary>
		public override string ToString()
		{
			// Removes double quotes and every question mark, including any inside Notes, and turns
			// each & into a comma and space. For EntryID 7 and SchoolYearFK 2 alone, the result is
			// EntryID=7, SchoolYearFK=2, IsDeleted=False, SysRowVersion=0, with a trailing comma
			// and space.
			string sFilter = this.ToStringUrlParameters()
				.Replace("\"", "")
				.Replace("?", "")
				.Replace("&", ", ");
			return sFilter;
		}
		
		/// <summary>
		/// Serializes the object to a JSON string
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each set parent key triggers its getter and
			// the parent's query before any text is rewritten.
			string sFilter = this.ToStringUrlParameters(withParents)
				.Replace("\"", "")
				.Replace("?", "")
				.Replace(": ", "\":\"")
				.Replace(", ", "\",\"")
				.Replace("=", "");
			return sFilter;
		}
		
		/// <summary>
		/// Serializes the object to a URL string with parameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each pair ends in &, so the result always starts with ? and ends with &. Dates and
			// Notes are single-quoted, and the dates use the current culture's DateTime format.
			string sFilter = "?"
				+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
				+ (this.SchoolYearFK < 1 ? "" : withParents ? "_SchoolYearSchoolYearFK=" + this.SchoolYearSchoolYearFK.ToStringUrlParameters(withParents) + "&" : "SchoolYearFK=" + this.SchoolYearFK.ToString() + "&")
				+ (this.SchoolCourseFK < 1 ? "" : withParents ? "_SchoolCourseSchoolCourseFK=" + this.SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "&" : "SchoolCourseFK=" + this.SchoolCourseFK.ToString() + "&")
				+ (string.IsNullOrEmpty(this.Notes) ? "" : "Notes='" + this.Notes + "'&")
				+ (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
				+ (this.CreatedOn == null ? "" : "CreatedOn='" + this.CreatedOn.ToString() + "'&")
				+ (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
				+ (this.UpdatedOn == null ? "" : "UpdatedOn='" + this.UpdatedOn.ToString() + "'&")
				+ "IsDeleted=" + this.IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef='" + this.SysRef + "'&");
			return sFilter;
		}
		
		/// <summary>
		/// Serializes the object to a URL string with no parameter names
		/// </summary>
		public string ToStringUrl()
		{
			// Only ? and & are removed, so the pairs run together, for example
			// EntryID=7SchoolYearFK=2IsDeleted=False.
			string sFilter = this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "");
			return sFilter;
		}
		
		/// <summary>
		/// SchoolYearFK - 
		/// </summary>
		[ForeignKey("SchoolYearFK")]
		[InverseProperty("SchoolCurriculumSchoolYearFKs")]
		public virtual SchoolYear SchoolYearSchoolYearFK
		{
			get
			{
				// A key below 1 returns null before any query runs.
				if (this.SchoolYearFK < 1) return null;
				// Passes a select built from SchoolYearFK to DTO.SchoolYear_X and keeps only the
				// first row. A null result is not cached, so the next read queries again.
				if (this._SchoolYearSchoolYearFK == null) this._SchoolYearSchoolYearFK = DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID = " + this.SchoolYearFK.ToString()).FirstOrDefault();
				return this._SchoolYearSchoolYearFK;
			}
		}
		
		/// <summary>
		/// SchoolCourseFK - 
		/// </summary>
		[ForeignKey("SchoolCourseFK")]
		[InverseProperty("SchoolCurriculumSchoolCourseFKs")]
		public virtual SchoolCourse SchoolCourseSchoolCourseFK
		{
			get
			{
				if (this.SchoolCourseFK < 1) return null;
				// Loads and caches the first tbSchoolCourse row for SchoolCourseFK, by the same
				// steps as the year getter.
				if (this._SchoolCourseSchoolCourseFK == null) this._SchoolCourseSchoolCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + this.SchoolCourseFK.ToString()).FirstOrDefault();
				return this._SchoolCourseSchoolCourseFK;
			}
		}
		
		#region Sp Methods

		/// <summary>
		/// The default procedure name that every builder below puts after EXEC; the statements
		/// carry no table name.
		/// </summary>
		private static string _SysDataSP = "sp_XDataSource";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// returns the row/s found 
		/// </summary>
		/// <param name="pageNo">- page number to retrieve</param>
		/// <param name="pageSize">- page size to retrieve</param>
		/// <param name="search">- additional SQL to append to the search statement</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
			=>
				"EXEC "
				+ SysDataSP
				+
				" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ ", @Search = " + Utils.valNull(search)
				+ ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;

		/// <summary>
		/// returns the first row found
		/// </summary>
		/// <param name="id">- record key</param>
		/// <param name="search">- additional SQL to append to the search statement</param>
		public static string RowFirst(int id, string search = "")
			=>
				"EXEC "
				+ SysDataSP
				+
				" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ ", @Search = " + Utils.valNull(search)
				+ ", @Row = 'First'"
				+ ", @PageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;

		/// <summary>
		/// returns the last row found
		/// </summary>
		/// <param name="id">- record key</param>
		/// <param name="search">- additional SQL to append to the search statement</param>
		public static string RowLast(int id, string search = "")
			=>
				"EXEC "
				+ SysDataSP
				+
				" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ ", @Search = " + Utils.valNull(search)
				+ ", @Row = 'Last'"
				+ ", @PageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;

		/// <summary>
		/// returns the prior row found
		/// </summary>
		/// <param name="id">- record key</param>
		/// <param name="search">- additional SQL to append to the search statement</param>
		public static string RowPrevious(int id, string search = "")
			=>
				"EXEC "
				+ SysDataSP
				+
				" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ ", @Search = " + Utils.valNull(search)
				+ ", @Row = 'Previous'"
				+ ", @PageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;

		/// <summary>
		/// returns the next row found
		/// </summary>
		/// <param name="id">- record key</param>
		/// <param name="search">- additional SQL to append to the search statement</param>
		public static string RowNext(int id, string search = "")
			=>
				"EXEC "
				+ SysDataSP
				+
				" @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ ", @Search = " + Utils.valNull(search)
				+ ", @Row = 'Next'"
				+ ", @PageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			;
		#endregion Sp Methods
	
	}
}
