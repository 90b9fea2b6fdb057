/*
 * Maps one row of the course-registration table and builds the text commands that read it. Four
 * navigation getters each load a parent row on first read and cache it in a private field. The
 * static `Row*`/`ALL` builders all send the same JSON envelope to one shared stored-procedure
 * name, and differ only in the `SQL` verb and the filter. The string writers all start from
 * `ToStringUrlParameters`, so a change to its key layout reaches every other format. The
 * child-list methods run their `DTO` query on the thread pool with `Task.Run`.
 */
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using ErpWeb.Services.MyCode;
	
	#region Header
	#endregion
	
	#region Model
    /// <summary>
    /// Entity mapping points at `dbo.tbSchoolCourseRegistration`, while `_SelectSQL` below reads
    /// from a different object, `ArchSchoolCourseRegistration`.
    /// </summary>
    [Table("tbSchoolCourseRegistration", Schema="dbo")]
    public class SchoolCourseRegistration {
	    
		#region Constructors 

	    public SchoolCourseRegistration() {
		}

		#endregion
	    
		#region Persisted Properties 
		/// <summary>
		/// The database fills this identity value on insert. A value below 1 therefore marks a row
		/// not yet saved, and `ToStringUrlParameters` writes it as an empty value.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID  { get; set; }
		/// <summary>
		/// `[ForeignKey]` here names the navigation property, and that property names this column
		/// back. The two must stay in step when either is renamed.
		/// </summary>
		[ForeignKey("StudentRegistrationStudentFK")]
		[Display(Name = "Student")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int StudentFK  { get; set; }
		/// <summary>
		/// Unlike the other keys, this one has no validation or display attributes, has no
		/// navigation property, and is left out of `ToStringUrlParameters`.
		/// </summary>
		public int ProgramTreeFK  { get; set; }
		[Display(Name = "Course")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int CourseFK  { get; set; }
		[Display(Name = "Academic Period")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int AcademicPeriodFK  { get; set; }
		/// <summary>
		/// Nullable, so a registration may have no billing item. The getter and the string writer
		/// test `HasValue` rather than `&lt; 1`.
		/// </summary>
		[Display(Name = "Billing Service Item")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK  { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy  { get; set; }
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn  { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy  { get; set; }
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn  { get; set; }
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted  { get; set; }
		/// <summary>
		/// Sent as a hidden form field, so the value round-trips through edits without being shown.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion  { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef  { get; set; }
		#endregion
	    
		#region Foreign Properties 
		private StudentRegistration _StudentRegistrationStudentFK;
		private SchoolCourse _SchoolCourseCourseFK;
		private AcademicPeriod _AcademicPeriodAcademicPeriodFK;
		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

        [InverseProperty("SchoolCourseRegistrationStudentFKs")]
		[ForeignKey("StudentFK")]
		public virtual StudentRegistration StudentRegistrationStudentFK  { 
			get {
				// Returns null for keys below 1 without querying. Otherwise it runs the query once
				// and stores the first row, or null if none. The stored row is returned on later
				// reads, even if `StudentFK` changes.
				return (StudentFK < 1) ? null : _StudentRegistrationStudentFK ?? (_StudentRegistrationStudentFK = DTO.StudentRegistration_X("SELECT * FROM tbStudentRegistration WHERE EntryID = " + StudentFK.ToString()).FirstOrDefault());
			}
		}
        [InverseProperty("SchoolCourseRegistrationCourseFKs")]
		[ForeignKey("CourseFK")]
		public virtual SchoolCourse SchoolCourseCourseFK  { 
			get {
				return (CourseFK < 1) ? null : _SchoolCourseCourseFK ?? (_SchoolCourseCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + CourseFK.ToString()).FirstOrDefault());
			}
		}
        [InverseProperty("SchoolCourseRegistrationAcademicPeriodFKs")]
		[ForeignKey("AcademicPeriodFK")]
		public virtual AcademicPeriod AcademicPeriodAcademicPeriodFK  { 
			get {
				return (AcademicPeriodFK < 1) ? null : _AcademicPeriodAcademicPeriodFK ?? (_AcademicPeriodAcademicPeriodFK = DTO.AcademicPeriod_X("SELECT * FROM tbAcademicPeriod WHERE EntryID = " + AcademicPeriodFK.ToString()).FirstOrDefault());
			}
		}
        /// <summary>
        /// Unlike the other three getters, a present value of 0 still runs the query, because only
        /// `HasValue` is checked.
        /// </summary>
        [InverseProperty("SchoolCourseRegistrationBillingServiceItemFKs")]
		[ForeignKey("BillingServiceItemFK")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK  { 
			get {
				return (!BillingServiceItemFK.HasValue) ? null : _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault());
			}
		}
		#endregion
		#region SP Methods

		/// <summary>
		/// Static, so assigning `SysDataSP` changes the procedure named by every command built
		/// afterwards, for all instances.
		/// </summary>
		private static string sysDataSP = "SP_SchoolCourseRegistration_SYS";
		public static string SysDataSP {
		    private get { return sysDataSP; }
		    set { sysDataSP = value; }
		}

		/// <summary>
		/// Makes a value fit inside a JSON string that sits inside a T-SQL `'...'` literal.
		/// Backslashes are doubled first so the escapes added after them are not doubled again.
		/// Example: `O'Neil "x"` becomes `O''Neil \"x\"`. A null value yields an empty string.
		/// </summary>
		private static string JsonSqlText(object value) {
			var text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? "";
			return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t").Replace("'", "''");
		}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + "\r\n" +
				"\t@JSON =\r\n" +
				"\t'{ \r\n" +
				"\t\"UserName\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", \r\n" +
				"\t\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", \r\n" + 
				"\t\"Vars\": \"" + JsonSqlText(search) + "\", \r\n" +                                                      
				"\t\"SQL\":\"All|MaximumResults\", \r\n" +
				"\t\"PageNumber\": " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \r\n" + 
				"\t\"PageSize\": " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}

		/// <summary>
		/// The four `Row*` builders are identical except for the `SQL` verb: `Filter`, `Last`,
		/// `Previous` and `Next`. For id 7, each sends `"Filter": " Where [Id] = 7"`. The procedure
		/// decides what `Last`, `Previous` and `Next` return for that id.
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return "Exec " + SysDataSP + "\r\n" +
				"\t@JSON =\r\n" +
				"\t'{ \r\n" +
				"\t\"UserName\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", \r\n" +
				"\t\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", \r\n" + 
				"\t\"Vars\": \"" + JsonSqlText(search) + "\", \r\n" +
				"\t\"SQL\":\"SchoolCourseRegistration_X|Filter\", \r\n" +
				"\t\"Filter\": \" Where [Id] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
		}

		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + "\r\n" +
				"\t@JSON =\r\n" +
				"\t'{ \r\n" +
				"\t\"UserName\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", \r\n" +
				"\t\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", \r\n" + 
				"\t\"Vars\": \"" + JsonSqlText(search) + "\", \r\n" +
				"\t\"SQL\":\"SchoolCourseRegistration_X|Last\", \r\n" +
				"\t\"Filter\": \" Where [Id] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
		}

		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + "\r\n" +
				"\t@JSON =\r\n" +
				"\t'{ \r\n" +
				"\t\"UserName\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", \r\n" +
				"\t\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", \r\n" + 
				"\t\"Vars\": \"" + JsonSqlText(search) + "\", \r\n" +
				"\t\"SQL\":\"SchoolCourseRegistration_X|Previous\", \r\n" +
				"\t\"Filter\": \" Where [Id] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
		}

		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + "\r\n" +
				"\t@JSON =\r\n" +
				"\t'{ \r\n" +
				"\t\"UserName\": \"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", \r\n" +
				"\t\"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", \r\n" + 
				"\t\"Vars\": \"" + JsonSqlText(search) + "\", \r\n" +
				"\t\"SQL\":\"SchoolCourseRegistration_X|Next\", \r\n" +
				"\t\"Filter\": \" Where [Id] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"}'";
		}
		#endregion
	    /// <summary>
	    /// These three names let callers get the model, table and read source as plain strings.
	    /// </summary>
	    public string _ModelName => "SchoolCourseRegistration";
	    public string _TableName => "tbSchoolCourseRegistration";
	    public string _SelectSQL => "Select * From [dbo].[ArchSchoolCourseRegistration]";
		public override string ToString() {
			// Derived from the unparented form. Every `{` becomes `{{`, then every `}` becomes
			// `{`, and semicolons are removed. For example, `{EntryID=5;}` turns into
			// `{{EntryID=5{`.
			return ToStringUrlParameters(false).Replace("{", "{{").Replace("}", "{").Replace(";", "");
		}
		
		public string ToStringJson(bool withParents = true) {
			// Same brace rewrite as `ToString`, but here quotes, commas and semicolons are
			// replaced with HTML character references instead of being dropped.
			return ToStringUrlParameters(withParents).Replace("{", "{{").Replace("}", "{").Replace("\"", "&quot;").Replace(",", "&#44;").Replace(";", "&#59;");
		}
		
		/// <summary>
		/// Writes `key=value;` pairs inside braces. Foreign keys that are unset are left out
		/// entirely, while unset audit fields still appear with an empty value, such as
		/// `CreatedBy=;`. With `withParents` true, each set key is replaced by its loaded parent's
		/// own parameters, nested in braces. That recursion reads each navigation getter and may
		/// query the database.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "{"+
				"EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + ";" +
				((StudentFK < 1) ? "" : withParents ? "StudentRegistrationStudentFK={" + StudentRegistrationStudentFK.ToStringUrlParameters(withParents) + "};" : "StudentFK=" + StudentFK.ToString() + ";") +
				((CourseFK < 1) ? "" : withParents ? "SchoolCourseCourseFK={" + SchoolCourseCourseFK.ToStringUrlParameters(withParents) + "};" : "CourseFK=" + CourseFK.ToString() + ";") +
				((AcademicPeriodFK < 1) ? "" : withParents ? "AcademicPeriodAcademicPeriodFK={" + AcademicPeriodAcademicPeriodFK.ToStringUrlParameters(withParents) + "};" : "AcademicPeriodFK=" + AcademicPeriodFK.ToString() + ";") +
				((!BillingServiceItemFK.HasValue) ? "" : withParents ? "BillingServiceItemBillingServiceItemFK={" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "};" : "BillingServiceItemFK=" + BillingServiceItemFK.ToString() + ";") +
				((!CreatedBy.HasValue) ? "CreatedBy=;" : "CreatedBy=" + CreatedBy.ToString() + ";") +
				((!CreatedOn.HasValue) ? "CreatedOn=;" : "CreatedOn=" + CreatedOn.ToString() + ";") +
				((!UpdatedBy.HasValue) ? "UpdatedBy=;" : "UpdatedBy=" + UpdatedBy.ToString() + ";") +
				((!UpdatedOn.HasValue) ? "UpdatedOn=;" : "UpdatedOn=" + UpdatedOn.ToString() + ";") +
				"IsDeleted=" + IsDeleted + ";" +
				"SysRowVersion=" + SysRowVersion + ";" +
				"SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "" : SysRef) + ";" +
			"}";
		}
		
		public string ToStringUrl() {
			// Removes the braces and semicolons from the unparented form, so
			// `{EntryID=5;CourseFK=3;...}` becomes `EntryID=5CourseFK=3...`.
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";","");
		}
		#region Child Lists
	    
		#region ChildLists 
	    
		/// <summary>
		/// `sqlFilter` is appended straight after the id with no separator. For `EntryID` 12 and `"
		/// AND IsDeleted=0"`, the clause is `Where [SchoolCourseRegistrationStudentFK]=12 AND
		/// IsDeleted=0`. A filter must therefore start with a space.
		/// </summary>
		public virtual async Task<ICollection<CourseAssignmentDetails>> CourseAssignmentDetailsStudentFKs(string sqlFilter = "") {
			return await Task.Run(() => {
				return DTO.CourseAssignmentDetails_X("Where [SchoolCourseRegistrationStudentFK]=" + EntryID.ToString() + sqlFilter);
			});
		}
		/// <summary>
		/// Matches child rows on the same `SchoolCourseRegistrationStudentFK` column as the
		/// assignment-details list, with the same filter rule.
		/// </summary>
		public virtual async Task<ICollection<CourseAssignmentResult>> CourseAssignmentResultStudentFKs(string sqlFilter = "") {
			return await Task.Run(() => {
				return DTO.CourseAssignmentResult_X("Where [SchoolCourseRegistrationStudentFK]=" + EntryID.ToString() + sqlFilter);
			});
		}
		/// <summary>
		/// Same `Where` clause shape and filter rule as the two lists above.
		/// </summary>
		public virtual async Task<ICollection<CourseAssignmentSubmitted>> CourseAssignmentSubmittedStudentFKs(string sqlFilter = "") {
			return await Task.Run(() => {
				return DTO.CourseAssignmentSubmitted_X("Where [SchoolCourseRegistrationStudentFK]=" + EntryID.ToString() + sqlFilter);
			});
		}
		public virtual async Task<ICollection<CourseResults>> CourseResultsSchoolCourseRegistrationFKs(string sqlFilter = "") {
			return await Task.Run(() => {
				// Unlike the other child lists, this passes a full `SELECT` on `tbCourseResults`
				// and matches on `SchoolCourseRegistrationFK`. Appended filters follow the same
				// leading-space rule.
				return DTO.CourseResults_X("SELECT * FROM tbCourseResults WHERE [SchoolCourseRegistrationFK]=" + EntryID.ToString() + sqlFilter);
			});
		}
		#endregion	    
	    #endregion
	}
	#endregion
}
