using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.WebPages;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class that represents the table dbo.tbSchoolTimetable
	/// </summary>
	#if REPEAT // built in SchoolTimetable.Mapped.cs
	[Table("tbSchoolTimetable", Schema = "dbo")]
	#endif
	public partial class SchoolTimetable
	{
		// Primitives

		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public SchoolTimetable() { }
		#endif

		private static string _SysDataSP = "SELECT";

		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public string _ModelName => "SchoolTimetable"; // Model Name
		public string _TableName => "tbSchoolTimetable"; // Table Name
		public string _SelectSQL => "SELECT * FROM dbo.tbSchoolTimetable"; // Select Statement
		#endif

		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public override string ToString() => ToStringUrlParameters().Replace("SchoolTimetable.", "").Replace("Erp.BO.", "").Replace("&", "");
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("SchoolTimetable.", "").Replace("Erp.BO.", "").Replace(".AspNetUsers", "").Replace("string", "String").Replace("System.", "");
		public string ToStringUrlParameters(bool withParents = false) => "?" +
			"EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
			$"{(CourseVenueFK < 1 ? "" : withParents ? "CourseVenueCourseVenueFK=" + CourseVenueCourseVenueFK.ToStringUrlParameters(withParents) + "&" : "CourseVenueFK=" + CourseVenueFK.ToString() + "&")}" +
			$"StartDate={StartDate.ToString()}" + "&" +
			$"{(!EndDate.HasValue ? "EndDate=&" : "EndDate=" + EndDate.ToString() + "&")}" +
			$"IsExamTimetable={IsExamTimetable.ToString()}" + "&" +
			$"{(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}" +
			$"{(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}" +
			$"{(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}" +
			$"{(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}" +
			"IsDeleted=" + IsDeleted.ToString() + "&" +
			"SysRowVersion=" + SysRowVersion.ToString() + "&" + (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : $"SysRef={SysRef}" + "&") + "?";
		public string ToStringUrl() => ToStringUrlParameters().Replace("SchoolTimetable.", "").Replace("?", "").Replace("&", "");
		#endif

		#region Relationships

		#region SchoolTimetable_CourseVenue

		[InverseProperty(nameof(CourseVenue.SchoolTimetableCourseVenueFKs))]
		[ForeignKey("CourseVenueFK")]
		public virtual CourseVenue CourseVenueCourseVenueFK
		{
			get
			{
				// Table [dbo].[tbCourseVenue] dbo.tbCourseVenue as [CourseVenue] on [SchoolTimetable].[CourseVenueFK] = [CourseVenue].[EntryID]
				return CourseVenueFK < 1 ? null : _CourseVenueCourseVenueFK ?? (_CourseVenueCourseVenueFK = DTO.CourseVenue_X("Select * FROM dbo.tbCourseVenue Where EntryID =" + CourseVenueFK.ToString()).FirstOrDefault());
			}
		}
		private CourseVenue _CourseVenueCourseVenueFK;

		#endregion

		#region SchoolTimetable_ClassTimetable

		/// <summary>
		/// Return the ClassTimetableSchoolTimetableFKs
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public virtual async Task<ICollection<ClassTimetable>> ClassTimetableSchoolTimetableFKs(string sqlFilter = "") =>
			// Table [dbo].[tbClassTimetable] dbo.tbClassTimetable as [ClassTimetable] on [ClassTimetable].[SchoolTimetableFK] = [SchoolTimetable].[EntryID]
			await DTO.ClassTimetable_X("Select * FROM dbo.tbClassTimetable Where SchoolTimetableFK = " + EntryID.ToString() + AndFilter(sqlFilter));
		#endif

		#endregion

		#region SchoolTimetable_CourseTimeTable

		/// <summary>
		/// Return the CourseTimetableSchoolTimetableFKs
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public virtual async Task<ICollection<CourseTimetable>> CourseTimetableSchoolTimetableFKs(string sqlFilter = "") =>
			// Table [dbo].[tbCourseTimetable] dbo.tbCourseTimetable as [CourseTimetable] on [CourseTimetable].[SchoolTimetableFK] = [SchoolTimetable].[EntryID]
			await DTO.CourseTimetable_X("Select * FROM dbo.tbCourseTimetable Where SchoolTimetableFK = " + EntryID.ToString() + AndFilter(sqlFilter));

		private static string AndFilter(string sqlFilter) =>
			string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND " + Regex.Replace(sqlFilter, @"^\s*Where\b", "", RegexOptions.IgnoreCase);
		#endif

		#endregion

		#endregion

		#region SPs

		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#if REPEAT // built in SchoolTimetable.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"EXEC {SysDataSP} @Action='All', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		public static string RowFirst(int id, string search = "") => $"EXEC {SysDataSP} @Action='First', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowLast(int id, string search = "") => $"EXEC {SysDataSP} @Action='Last', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowPrevious(int id, string search = "") => $"EXEC {SysDataSP} @Action='Previous', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowNext(int id, string search = "") => $"EXEC {SysDataSP} @Action='Next', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Parameter3={Utils.valNull(search)}, @RowID={id.ToString(CultureInfo.InvariantCulture)}";
		#endif

		#endregion
	}

	/// <summary>
	/// Class that represents the table dbo.tbSchoolTimetable
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SchoolTimetable_Search
    {
		// Primitives

		public SchoolTimetable_Search() { }

		private string _SysDataSP = "SELECT";

		// Fields

		#if REPEAT // built in SchoolTimetable_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? CourseVenueFK_1 { get; set; }
		public int? CourseVenueFK_2 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		public bool? IsExamTimetable_1 { get; set; }
		#endif

		// SPs

		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// Query to select all data from the table based on the criteria defined by the <T>Class</T>
		/// </summary>
		/// <returns>SQL executable query as <see cref="string"/>.</returns>
		#if REPEAT // built in SchoolTimetable_Search.cs
		public string Search() => $"EXEC {SysDataSP} @Action='Search', @Parameter1={Utils.GetSessionValue(Sessions.UserEntryID)}, @Parameter2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" + (EntryID_1.HasValue ? $", @Parameter3={Utils.valNull(EntryID_1.ToString(), true)}" : "") + (EntryID_2.HasValue ? $", @Parameter4={Utils.valNull(EntryID_2.ToString(), true)}" : "") + (CourseVenueFK_1.HasValue ? $", @Parameter5={Utils.valNull(CourseVenueFK_1.ToString(), true)}" : "") + (CourseVenueFK_2.HasValue ? $", @Parameter6={Utils.valNull(CourseVenueFK_2.ToString(), true)}" : "") + (StartDate_1.HasValue ? $", @Parameter7={Utils.valNull(Utils.ToDateString(StartDate_1))}" : "") + (StartDate_2.HasValue ? $", @Parameter8={Utils.valNull(Utils.ToDateString(StartDate_2))}" : "") + (EndDate_1.HasValue ? $", @Parameter9={Utils.valNull(Utils.ToDateString(EndDate_1))}" : "") + (EndDate_2.HasValue ? $", @Parameter10={Utils.valNull(Utils.ToDateString(EndDate_2))}" : "") + (IsExamTimetable_1.HasValue ? $", @Parameter11={Utils.valNull(IsExamTimetable_1.ToString(), true)}" : "");
		#endif
	}
}
