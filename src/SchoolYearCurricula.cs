/*
 * Maps one row of tbSchoolYearCurricula, which pairs a SchoolYearFK with a SchoolCourseFK and adds
 * an optional month count and audit columns. The parent SchoolYear and SchoolCourse objects are
 * fetched through DTO queries the first time they are read, then kept in private fields.
 * ToStringUrlParameters builds a query-string form of the values that are set, and ToString,
 * ToStringJson and ToStringUrl reshape that string by text replacement. The static members build
 * Exec command text for the procedure named by SysDataSP, taking the user and session IDs from the
 * current session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbSchoolYearCurricula", Schema = "dbo")]
	public class SchoolYearCurricula
	{
		public SchoolYearCurricula()
		{
		}
		
      public string _ModelName => "SchoolYearCurriculum";
      public string _TableName => "tbSchoolYearCurricula";
      public string _SelectSQL => "SELECT SchoolYearCurricula.* FROM " + _TableName + " AS SchoolYearCurricula";
      
		private int _EntryID;
		private int _SchoolYearFK = 0;
		private int _SchoolCourseFK = 0;
		private byte? _MonthsDuration = null;
		private int? _CreatedBy = null;
		private DateTime? _CreatedOn = null;
		private int? _UpdatedBy = null;
		private DateTime? _UpdatedOn = null;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;
		private SchoolYear _SchoolYearSchoolYearFK;
		private SchoolCourse _SchoolCourseSchoolCourseFK;
		
		/// <summary>
		/// Drops the leading '?' and every '.', including any dot inside a value, so EntryID 5
		/// gives a string starting '&amp;EntryID=5'.
		/// </summary>
		public override string ToString() =>
			ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&entry.","&")
            .Replace(".", "");

      /// <summary>
      /// With parents, '?' is removed first and then the prefixes, so
      /// '&amp;SchoolYear_=?&amp;EntryID=3' becomes '&amp;SchoolYear_=&amp;EntryID=3' and then
      /// '&amp;=&amp;EntryID=3'.
      /// </summary>
      public string ToStringJson(bool withParents = true) =>
         ToStringUrlParameters(withParents)
            .Replace("?", "")
            .Replace("&entry.", "&")
            .Replace("SchoolYear_", "")
            .Replace("SchoolCourse_", "")
            .Replace(".", "");
      
      /// <summary>
      /// Always starts with '?' and always includes IsDeleted and SysRowVersion. Keys below 1, null
      /// values and an empty SysRef are left out. With withParents, each key of 1 or more is
      /// replaced by the parent's own nested string, which triggers the parent lookup.
      /// </summary>
      public string ToStringUrlParameters(bool withParents = false) => 
      	"?" +
      	(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
      	(SchoolYearFK < 1 ? "" : withParents ? "&SchoolYear_=" + SchoolYearSchoolYearFK.ToStringUrlParameters(withParents) + "" : "&SchoolYearFK=" + SchoolYearFK.ToString() + "") +
			(SchoolCourseFK < 1 ? "" : withParents ? "&SchoolCourse_=" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "" : "&SchoolCourseFK=" + SchoolCourseFK.ToString() + "") +
			(!MonthsDuration.HasValue ? "" : "&MonthsDuration=" + MonthsDuration.ToString() + "") +
			(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
			(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
			(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
			(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
			"&IsDeleted=" + IsDeleted.ToString() +
			"&SysRowVersion=" + SysRowVersion.ToString() + "" +
			(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
      	"";

		/// <summary>
		/// Removes every '&amp;', so the fields run together with no separator: EntryID 5 and
		/// SchoolYearFK 2 give 'EntryID=5SchoolYearFK=2...'.
		/// </summary>
		public string ToStringUrl() =>
			ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&entry.", "")
            .Replace("&", "");
		
		public int EntryID { get => _EntryID; set => _EntryID = value; }
		
		[Required]
		[ScaffoldColumn(false)]
		[Column("SchoolYearFK")]
		public int SchoolYearFK { get => _SchoolYearFK; set => _SchoolYearFK = value; }
		[ForeignKey("SchoolYearFK")]
		[InverseProperty("SchoolYearCurriculaSchoolYearFKs")]
		public virtual SchoolYear SchoolYearSchoolYearFK
		{
			// Queries only when the key is at least 1, and keeps the first row found. Later reads
			// reuse that row even if SchoolYearFK is changed afterwards. A key below 1 returns
			// null and leaves the stored row untouched.
			get => (SchoolYearFK >= 1) ? (_SchoolYearSchoolYearFK ?? (_SchoolYearSchoolYearFK = DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID=" + SchoolYearFK.ToString()).FirstOrDefault())) : null;
		}
			
		
		[Required]
		[ScaffoldColumn(false)]
		[Column("SchoolCourseFK")]
		public int SchoolCourseFK { get => _SchoolCourseFK; set => _SchoolCourseFK = value; }
		[ForeignKey("SchoolCourseFK")]
		[InverseProperty("SchoolYearCurriculaSchoolCourseFKs")]
		public virtual SchoolCourse SchoolCourseSchoolCourseFK
		{
			// Same rule as SchoolYearSchoolYearFK: the query runs only for a key of 1 or more, and
			// the first result is kept for later reads.
			get => (SchoolCourseFK >= 1) ? (_SchoolCourseSchoolCourseFK ?? (_SchoolCourseSchoolCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID=" + SchoolCourseFK.ToString()).FirstOrDefault())) : null;
		}
		
		[ScaffoldColumn(false)]
		[Column("MonthsDuration")]
		public byte? MonthsDuration { get => _MonthsDuration; set => _MonthsDuration = value; }
		
		[ScaffoldColumn(false)]
		[Column("CreatedBy")]
		public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
		
		[ScaffoldColumn(false)]
		[Column("CreatedOn")]
		public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
		
		[ScaffoldColumn(false)]
		[Column("UpdatedBy")]
		public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
		
		[ScaffoldColumn(false)]
		[Column("UpdatedOn")]
		public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
		
		
      [Required]
      
      [Editable(true)]
      [Column("IsDeleted")]
		public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
		
		/// <summary>
		/// [Timestamp] marks this column as the row version used for concurrency checks. It is
		/// always written by ToStringUrlParameters, even when it is 0.
		/// </summary>
		[ScaffoldColumn(false)]
		[Timestamp]
      [Column("SysRowVersion")]
		public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
		
		[ScaffoldColumn(false)]
		[Column("SysRef")]
		[StringLength(50)]
		public string SysRef { get => _SysRef; set => _SysRef = value; }

		
		/// <summary>
		/// Holds the procedure name without its closing bracket. Each builder below appends '] '
		/// after it, so any value assigned here must also leave the bracket open.
		/// </summary>
		public static string SysDataSP { private get; set; } = "[sys_dml_SQLSearch";
		
		/// <summary>
		/// The arguments are passed by position: the quoted user ID, then the session ID (quoted
		/// unless null), then the search text, then the page number and page size. The numbers use
		/// the invariant culture, and the defaults are page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
			"Exec " + SysDataSP + "] " +
				"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", " + MyCode.Utils.valNull(search) +
				", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		
		/// <summary>
		/// Uses the same first three arguments as ALL, with the row id as the last argument in
		/// place of the paging values.
		/// </summary>
		public static string RowFirst(int id, string search = "") =>
			"Exec " + SysDataSP + "] " +			
				"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", " + MyCode.Utils.valNull(search) +
				", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
			
		public static string RowLast(int id, string search = "") =>
			"Exec " + SysDataSP + "] " +
				"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", " + MyCode.Utils.valNull(search) +
				", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
			
		public static string RowPrevious(int id, string search = "") =>
			"Exec " + SysDataSP + "] " +
				"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", " + MyCode.Utils.valNull(search) +
				", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
			
		/// <summary>
		/// Builds the same argument list as RowFirst, and formats the id with the invariant
		/// culture.
		/// </summary>
		public static string RowNext(int id, string search = "") =>
			"Exec " + SysDataSP + "] " +
				"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				", " + MyCode.Utils.valNull(search) +
				", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
	}
}
