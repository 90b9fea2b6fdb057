/*
 * Holds one tbSchoolActivity row and turns its values into query-string, readable and JSON-style
 * text, and builds EXEC statements for the shared data procedure. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and only rewrite its separators, so a change
 * there reaches all four forms. The SchoolSchoolFK and AmenityActivityFK getters load a parent row
 * on first use and keep it in a private field; ToStringUrlParameters reads them only when
 * withParents is true. The static statement builders return text and run nothing, and they share
 * the procedure name held in SysDataSP.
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
	/// tbSchoolActivity
	/// </summary>
	[Table("tbSchoolActivity", Schema = "dbo")]
	public  class SchoolActivity
	{
		public SchoolActivity()
		{
		}

		/// <summary>
		/// Row key; a value below 1 counts as unset and leaves the EntryID pair out of
		/// ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// Parent key read by SchoolSchoolFK; below 1 it gives no parent and no SchoolFK pair in
		/// the text forms. ActivityFK follows the same rule for AmenityActivityFK.
		/// </summary>
		public int SchoolFK { get; set; }
		public int ActivityFK { get; set; }
		/// <summary>
		/// Null leaves the Capacity pair out of the text forms.
		/// </summary>
		public int? Capacity { get; set; }
		/// <summary>
		/// Not nullable, so ToStringUrlParameters always writes it, even when it still holds
		/// DateTime.MinValue.
		/// </summary>
		public DateTime DateSupplied { get; set; }
		public DateTime? DateRemoved { get; set; }
		public string Notes { get; set; }
		public string SerialNo { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// IsDeleted and SysRowVersion are always written too, IsDeleted as True or False.
		/// </summary>
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// ToStringUrlParameters writes no GroupingFK pair, so none of the text forms carry it.
		/// </summary>
		public int? GroupingFK { get; set; } // read by the change notice in BusinessLogic.QuestionBankOption-SchoolActivity.cs

		/// <summary>
		/// Cache for SchoolSchoolFK. It is set on the first read that finds a row and never
		/// cleared, so after a later change to SchoolFK the getter still returns the parent loaded
		/// before.
		/// </summary>
		private School _SchoolSchoolFK;
		/// <summary>
		/// Cache for AmenityActivityFK, kept under the same rule as the school cache.
		/// </summary>
		private Amenity _AmenityActivityFK;
	
		public string _ModelName { get { return "SchoolActivity"; } }
		public string _TableName { get { return "tbSchoolActivity"; } }
		/// <summary>
		/// Selects every table column without taking locks, plus two literal columns named after
		/// the private parent fields; these columns hold the fixed text between the bars, not
		/// parent data.
		/// </summary>
		public string _SelectSQL { get { return "SELECT t.*, '|dbo.tbSchoolActivitySchoolFK|' as [_SchoolSchoolFK], '|dbo.tbSchoolActivityActivityFK|' as [_AmenityActivityFK] FROM tbSchoolActivity t WITH (NOLOCK) "; } }

		/// <summary>
		/// Serializes the object to a readable string
		/// </summary>
		public override string ToString()
		{
			// Removes double quotes and every question mark, including any inside Notes or
			// SerialNo, and turns each & into a comma and space. For EntryID 5, SchoolFK 3 and no
			// optional field set, the result is EntryID=5, SchoolFK=3, DateSupplied='…',
			// IsDeleted=False, SysRowVersion=0, with a trailing comma and space.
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
			// Only the trailing & is trimmed before the rewrite. With withParents false,
			// ?EntryID=5&SchoolFK=3& becomes EntryID":"5","SchoolFK":"3 and is then wrapped in
			// braces, so every value comes out as a JSON string. Apostrophes are removed, so dates
			// and text lose their quotes.
			string sFilter = this.ToStringUrlParameters(withParents).TrimEnd('&')
				.Replace("\"", "")
				.Replace("?", "")
				.Replace("=", "\":\"")
				.Replace("&", "\",\"")
				.Replace("'", "");
			return "{\"" + sFilter + "\"}";
		}
		
		/// <summary>
		/// Serializes the object to a URL string with parameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each pair ends in &, so the result always has a trailing & and starts with ?. Dates
			// and text are wrapped in single quotes, and the dates use the current culture's
			// DateTime format.
			string sFilter = "?"
				+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
				+ (this.SchoolFK < 1 ? "" : withParents ? "_SchoolSchoolFK=" + this.SchoolSchoolFK.ToStringUrlParameters(withParents) + "&" : "SchoolFK=" + this.SchoolFK.ToString() + "&")
				+ (this.ActivityFK < 1 ? "" : withParents ? "_AmenityActivityFK=" + this.AmenityActivityFK.ToStringUrlParameters(withParents) + "&" : "ActivityFK=" + this.ActivityFK.ToString() + "&")
				+ (this.Capacity == null ? "" : "Capacity=" + this.Capacity.ToString() + "&")
				+ "DateSupplied='" + this.DateSupplied.ToString() + "'&"
				+ (this.DateRemoved == null ? "" : "DateRemoved='" + this.DateRemoved.ToString() + "'&")
				+ (string.IsNullOrEmpty(this.Notes) ? "" : "Notes='" + this.Notes + "'&")
				+ (string.IsNullOrEmpty(this.SerialNo) ? "" : "SerialNo='" + this.SerialNo + "'&")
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
			// Only ? and the & separators are removed, so the pairs run together, for example
			// EntryID=5SchoolFK=3DateSupplied='…'.
			string sFilter = this.ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "");
			return sFilter;
		}
		
		/// <summary>
		/// SchoolFK - 
		/// </summary>
		[ForeignKey("SchoolFK")]
		[InverseProperty("SchoolActivitySchoolFKs")]
		public virtual School SchoolSchoolFK
		{
			get
			{
				// A key below 1 returns null before any query runs.
				if (this.SchoolFK < 1) return null;
				// Passes a select built from SchoolFK to DTO.School_X and keeps only the first
				// row. A null result is not cached, so every later read queries again.
				if (this._SchoolSchoolFK == null) this._SchoolSchoolFK = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID = " + this.SchoolFK.ToString()).FirstOrDefault();
				return this._SchoolSchoolFK;
			}
		}
		
		/// <summary>
		/// ActivityFK - 
		/// </summary>
		[ForeignKey("ActivityFK")]
		[InverseProperty("SchoolActivityActivityFKs")]
		public virtual Amenity AmenityActivityFK
		{
			get
			{
				if (this.ActivityFK < 1) return null;
				// Loads and caches the first tbAmenity row for ActivityFK, by the same steps as
				// the school getter.
				if (this._AmenityActivityFK == null) this._AmenityActivityFK = DTO.Amenity_X("SELECT * FROM tbAmenity WHERE EntryID = " + this.ActivityFK.ToString()).FirstOrDefault();
				return this._AmenityActivityFK;
			}
		}
		
		#region Sp Methods

		/// <summary>
		/// The default procedure name that every builder below puts after EXEC.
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
