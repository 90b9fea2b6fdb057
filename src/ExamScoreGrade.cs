/*
 * Maps one grade band of a course, a score range with its grade name, point and failed/resit
 * flags, to the dbo.tbExamScoreGrade table. The same entity also serializes itself.
 * ToStringUrlParameters builds a query-style string, and ToString, ToStringJson and ToStringUrl
 * each rewrite that string with character replacements. The related course is loaded on first
 * access through a raw select and then cached. Static methods build exec strings for a stored
 * procedure whose name is held in a static field shared by every instance.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    	[Table("tbExamScoreGrade", Schema="dbo")]
	public class ExamScoreGrade
	{
	
		public ExamScoreGrade()
		{ 
		}
  
		#region Model
		
		[Key][DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
			[Display(Name = "Id")]
		public int EntryID { get; set; }
		[Display(Name = "Course")]
		[ForeignKey("SchoolCourseCourseFK")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		[Required]
		public int CourseFK { get; set; }
		[Display(Name = "Score From")]
		[Required]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public byte ScoreFrom { get; set; }
		[Display(Name = "Score To")]
		[Required]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public byte ScoreTo { get; set; }
		[Required]
		[Display(Name = "Grade Name")]
		[MaxLength(10)]
		public string GradeName { get; set; }
		[Display(Name = "Grade Point")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public byte? GradePoint { get; set; }
		[Required]
		[Display(Name = "Failed?")]
		public bool IsFailed { get; set; }
		[Display(Name = "Resit?")]
		[Required]
		public bool IsResit { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", 
		ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
	
		public string _ModelName 
		{ 
			get
			{
				return "ExamScoreGrade";
			}
		}
		
		public string _TableName
		{ 
			get
			{
				return "tbExamScoreGrade"; 
			}
		}
		
		/// <summary>
		/// Built from _TableName, so it always reads the whole table with no filter.
		/// </summary>
		public string _SelectSQL 
		{ 
			get
			{
				return " select * from " + _TableName;   	
			}
		}
		
		
		public override string ToString()
		{
			// Turns "?EntryID=3&ScoreFrom=40&…" into "EntryID:3,ScoreFrom:40,…" by dropping "?",
			// then swapping "&" for "," and "=" for ":".
			return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", ":");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents = true, unlike ToStringUrlParameters, so the course's own
			// fields are nested in. The key "SchoolCourseCourseFK" is renamed "Course" and
			// "ModelName" becomes "_ModelName". Every "?", including the one the nested course
			// string starts with, is removed.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("SchoolCourseCourseFK", "Course").Replace("ModelName", "_ModelName");
		}
		
		
		/// <summary>
		/// Zero or negative values for EntryID, ScoreFrom and ScoreTo are written as an empty
		/// value, so a ScoreFrom of 0 shows as "ScoreFrom=". Null nullable fields and a null or
		/// empty GradeName are also written empty.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" 
+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
+ (CourseFK < 1 ? "" : withParents ? "CourseFK=" + SchoolCourseCourseFK.ToStringUrlParameters(withParents) + "&" : "CourseFK=" + CourseFK.ToString() + "&")
+ "ScoreFrom=" + (ScoreFrom < 1 ? "" : ScoreFrom.ToString()) + "&"
+ "ScoreTo=" + (ScoreTo < 1 ? "" : ScoreTo.ToString()) + "&"
+ "GradeName=" + (string.IsNullOrEmpty(GradeName) ? "" : GradeName) + "&"
+ "GradePoint=" + (GradePoint == null ? "" : GradePoint.ToString()) + "&"
+ "IsFailed=" + IsFailed.ToString() + "&"
+ "IsResit=" + IsResit.ToString() + "&"
+ "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
+ "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
+ "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
+ "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
+ "&ModelName=ExamScoreGrade";
		}

		public string ToStringUrl()
		{
			// Removes the model-name suffix and turns the "&" separators into commas but keeps
			// "=", so the output reads like "EntryID=3,CourseFK=7,…".
			return ToStringUrlParameters().Replace("?","").Replace("&ModelName=ExamScoreGrade","").Replace("&", ",");
		}


		
		/// <summary>
		/// Cache for SchoolCourseCourseFK. It is filled once and is not refreshed when CourseFK
		/// changes later.
		/// </summary>
		private SchoolCourse _schoolCourseCourseFK;
		[InverseProperty("ExamScoreGradeCourseFKs")]
		[ForeignKey("CourseFK")]
		public virtual SchoolCourse SchoolCourseCourseFK 
		{ 
			get
			{
				// Returns null when CourseFK is below 1. Otherwise the first matching
				// tbSchoolCourse row is loaded once and kept. If no row matches, the cache stays
				// null and the query runs again on the next access.
				return CourseFK < 1 ? null : _schoolCourseCourseFK == null ? _schoolCourseCourseFK = DTO.SchoolCourse_X("select * from tbSchoolCourse where EntryID = " + CourseFK.ToString()).FirstOrDefault() : _schoolCourseCourseFK;
			}
		}

		
		/// <summary>
		/// This field is static, so setting SysDataSP changes the procedure for every later call of
		/// the static builders, not just for one object.
		/// </summary>
		private static string _SysDataSP="uspExamScoreGrade";
		
		public static string SysDataSP
		{
			set
			{
				_SysDataSP = value;
			}
			private get
			{
				return _SysDataSP; 
			}
		}

		
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "exec " + SysDataSP + " @pSysAction='R-DS-ALL', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SearchValue=" + Utils.valNull(search)+ ",@PageNumber=" + pageNo.ToString() + ",@PageSize=" + pageSize.ToString();
		}
		
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the action code (R-DS-F,
		/// R-DS-L, R-DS-P, R-DS-N). Each one sends the current id together with the search text.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP + " @pSysAction='R-DS-F', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SearchValue=" + Utils.valNull(search) + ",@Id=" + id.ToString();
		}
		
		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP + " @pSysAction='R-DS-L', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SearchValue=" + Utils.valNull(search) + ",@Id=" + id.ToString();
		}

		public static string RowPrevious(int id, string search="")
		{
			return "exec " + SysDataSP + " @pSysAction='R-DS-P', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SearchValue=" + Utils.valNull(search) + ",@Id=" + id.ToString();
		}
		
		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP + " @pSysAction='R-DS-N', @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SearchValue=" + Utils.valNull(search) + ",@Id=" + id.ToString();
		}
		
		#endregion
	}  
}
