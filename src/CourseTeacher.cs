namespace ErpWeb.Services.Models
{
	using System.Linq;
	using ErpWeb.Services.MyCode;
	using ErpWeb.Services;
	using System;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using System.Diagnostics;
	using Newtonsoft.Json;
	using System.Globalization;

	#if REPEAT // built in CourseTeacher.Mapped.cs
	[Table("tbCourseTeacher", Schema = "dbo")]
	#endif
	public partial class CourseTeacher
	{
		public CourseTeacher()
		{
		}
		#if REPEAT // built in CourseTeacher.Mapped.cs
		public string _ModelName { get { return "CourseTeacher"; } }
		public string _TableName { get { return "tbCourseTeacher"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbCourseTeacher"; } }
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("new CourseTeacher {", "").Replace("{", "{").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("new CourseTeacher {", "").Replace("{", "{").Replace("}", "").Replace("\"", "'");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
				(SchoolCourseFK < 1 ? "" : withParents ? "SchoolCourseSchoolCourseFK=" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "&" : "SchoolCourseFK=" + SchoolCourseFK.ToString() + "&") +
				(TeacherFK < 1 ? "" : withParents ? "NoncorporateTeacherFK=" + NoncorporateTeacherFK.ToStringUrlParameters(withParents) + "&" : "TeacherFK=" + TeacherFK.ToString() + "&") +
				"DateStarted=" + DateStarted.ToString() + "&" +
				(DateStopped == null ? "" : "DateStopped=" + DateStopped.ToString() + "&") +
				(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"}";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif

		#if REPEAT // built in CourseTeacher.Mapped.cs
		[ForeignKey("SchoolCourseFK")]
		[InverseProperty("CourseTeacherSchoolCourseFKs")]
		virtual public SchoolCourse SchoolCourseSchoolCourseFK
		{
			get
			{
				return SchoolCourseFK < 1 ? null : m_SchoolCourseSchoolCourseFK ?? (m_SchoolCourseSchoolCourseFK = DTO.SchoolCourse_X( "SELECT * FROM [tbSchoolCourse] [SchoolCourse] WHERE [SchoolCourse].[EntryID] = " + SchoolCourseFK.ToString()).FirstOrDefault());
			}
		}
		[InverseProperty("CourseTeacherTeacherFKs")]
		[ForeignKey("TeacherFK")]
		virtual public Noncorporate NoncorporateTeacherFK
		{
			get
			{
				return TeacherFK < 1 ? null : m_NoncorporateTeacherFK ?? (m_NoncorporateTeacherFK = DTO.Noncorporate_X( "SELECT * FROM [tbEmployee] [Employee] WHERE [Employee].[EntryID] = " + TeacherFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_SchoolCourseFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_TeacherFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime m_DateStarted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_DateStopped;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long m_SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_SysRef;
		private SchoolCourse m_SchoolCourseSchoolCourseFK;
		private Noncorporate m_NoncorporateTeacherFK;

		static string m_SysDataSP = "Select ";
        public static string SysDataSP
        {
            private get { return m_SysDataSP; }
            set { m_SysDataSP = value; }
        }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@LastID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@PreviousID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search = " + Utils.valNull(search) + ",@NextID = " + id.ToString(CultureInfo.InvariantCulture);
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourseTeacher_Search
	{
		public CourseTeacher_Search()
		{
		}
		string m_SysDataSP = "Select ";
        public string SysDataSP
        {
            private get { return m_SysDataSP; }
            set { m_SysDataSP = value; }
        }
		#if REPEAT // built in CourseTeacher_Search.cs
		public string Search()
		{
			return "Exec " + SysDataSP + "SysData_ALL @SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(SchoolCourseFK_1 == null ? "" : ",@SchoolCourseFK_1 = " + Utils.valNull(SchoolCourseFK_1.ToString(), true)) +
				(SchoolCourseFK_2 == null ? "" : ",@SchoolCourseFK_2 = " + Utils.valNull(SchoolCourseFK_2.ToString(), true)) +
				(TeacherFK_1 == null ? "" : ",@TeacherFK_1 = " + Utils.valNull(TeacherFK_1.ToString(), true)) +
				(TeacherFK_2 == null ? "" : ",@TeacherFK_2 = " + Utils.valNull(TeacherFK_2.ToString(), true)) +
				(DateStarted_1 == null ? "" : ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
				(DateStarted_2 == null ? "" : ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
				(DateStopped_1 == null ? "" : ",@DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
				(DateStopped_2 == null ? "" : ",@DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)));
		}
		#endif
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_SchoolCourseFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_SchoolCourseFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_TeacherFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> m_TeacherFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_DateStarted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_DateStarted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_DateStopped_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> m_DateStopped_2;
	}
}
