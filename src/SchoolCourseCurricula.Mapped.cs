using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbSchoolCourseCurricula", Schema = "dbo")]
	public partial class SchoolCourseCurricula
	{
		#if REPEAT // built in SchoolCourseCurricula.cs
		public SchoolCourseCurricula()
		{
		}
		#endif

		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[Display(Name = "School Course")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("SchoolCourseSchoolCourseFK")]
		public int SchoolCourseFK { get; set; }

		[Display(Name = "Subject")]
		[MaxLength(150)]
		[Required]
		public string Subject { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		
		//? Code fabric Library: SelectSQL, ModelDescriptor --- Begin
																public string _ModelName { get { return "SchoolCourseCurricula"; } }
																public string _TableName { get { return "xvSchoolCourseCurricula"; } }
																public string _SelectSQL { get { return "select * from [dbo].[xvSchoolCourseCurricula]"; } }
		//? Code fabric Library: SelectSQL, ModelDescriptor --- End
		public static string TableName { get { return "tbSchoolCourseCurricula"; } }
		public override String ToString() //normally used for debugging.
		{
			return ToStringUrlParameters().Replace(@"&amp;",@"&").Replace(@"&#39;", @"?").Replace(@"&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"&amp;",@"&").Replace(@"&#39;", @"?").Replace(@"&quot;", @"\""").Replace(@"&gt;", ">").Replace(@"&lt;", "<");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			var result = "?"
				+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")
				+ (SchoolCourseFK >= 1 ? withParents ? "SchoolCourseSchoolCourseFK=" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "&&&" : "SchoolCourseFK=" + SchoolCourseFK.ToString() + "&" : "")
				+ (string.IsNullOrEmpty(Subject) ? "Subject=&" : "Subject=" + Subject + "&") 
				+ (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") 
				+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
				+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
				+ "IsDeleted=" + this.IsDeleted + "&" 
				+ "SysRowVersion=" + this.SysRowVersion + "&" 
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") 
				+ "parents=1&";

			return result;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("parents=1&","").Replace("&","");

		}

		private SchoolCourse schoolCourseSchoolCourseFK;

		[InverseProperty("SchoolCourseCurriculaSchoolCourseFKs")]
		[ForeignKey("SchoolCourseFK")]
		public virtual SchoolCourse SchoolCourseSchoolCourseFK
		{
			get
			{
				//! No optimised loading using eager loading. object returned form this property will NOT have any children, only the directly related parent.
				if (this.SchoolCourseFK >= 1) 
				{
					var result = schoolCourseSchoolCourseFK; 
					if (result == null) 
					{
						result = schoolCourseSchoolCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + this.SchoolCourseFK.ToString()).FirstOrDefault();
					}
				return result;
				} 
				else 
				{
					return null;
				}
			}
		}

		private static string _SysDataSP = "SysSP_Select_SchoolCourseCurricula";
		public static string SysDataSP //! dont use. its just lipstick on a pig so that Razor View can pre-fill things.
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; } //private vs public does not matter
		}

		#if REPEAT // built in SchoolCourseCurricula.cs
		public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string values = "EXEC " + SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")
				+ "\",\"search\":\"" + Utils.valNull(search)
				+ "\",\"pageNo\":\"" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ "\",\"pageSize\":\"" + pageSize.ToString(CultureInfo.InvariantCulture);
			return values;
		}
		#endif

		#if REPEAT // built in SchoolCourseCurricula.cs
		public static String RowFirst(int id, string search = "")
		{
			string values = "EXEC " + SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")	
				+ "\",\"search\":\"" + Utils.valNull(search)
				+ "\",\"GoToFirst\":\"" + id.ToString(CultureInfo.InvariantCulture);
			return values;
		}
		#endif

		#if REPEAT // built in SchoolCourseCurricula.cs
		public static String RowLast(int id, string search = "")
		{
			string values = "EXEC " + SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")	
				+ "\",\"search\":\"" + Utils.valNull(search)
				+ "\",\"GoToLast\":\"" + id.ToString(CultureInfo.InvariantCulture);
			return values;
		}
		#endif

		#if REPEAT // built in SchoolCourseCurricula.cs
		public static String RowPrevious(int id, string search = "")
		{
			string values = "EXEC " + SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")	
				+ "\",\"search\":\"" + Utils.valNull(search)
				+ "\",\"GoToPrevious\":\"" + id.ToString(CultureInfo.InvariantCulture);
			return values;
		}
		#endif

		#if REPEAT // built in SchoolCourseCurricula.cs
		public static String RowNext(int id, string search = "")
		{
			string values = "EXEC " + SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")	
				+ "\",\"search\":\"" + Utils.valNull(search)
				+ "\",\"GoToNext\":\"" + id.ToString(CultureInfo.InvariantCulture);
			return values;
		}
		#endif

	}
}
