/*
 * Turns search form values into "exec" command text for a stored procedure, and describes one
 * degree row for the MVC and data layers. The two *_Search classes take optional start and end
 * bounds for each column. Search() joins the bounds that are set into a condition, placed after
 * the current user id and session id that Utils.GetSessionValue reads. SchoolDegree maps
 * dbo.tbSchoolDegree through data annotations and renders its values as quoted key/value text in
 * several escaped forms. Its static methods build exec strings for paging and for moving between
 * rows. Outside code can set SysDataSP but only the class itself can read it.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.SqlClient;
    
    using ErpWeb.Services.MyCode;
	
	/// <summary>
	/// Bind(Exclude) stops MVC model binding from filling SysDataSP from posted form values. Each
	/// column gets a pair: _1 is the start bound and _2 the end bound, and null means no bound.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SchoolCourseRegistration_Search
	{
		/// <summary>Please enter only numbers</summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }

		/// <summary>
		/// Start bound for StudentFK. The regex attribute accepts digits only, so a negative value
		/// fails validation.
		/// </summary>
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "StudentFK")]
		public Nullable<int> StudentFK_1 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "CourseFK")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> CourseFK_1 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "AcademicPeriodFK")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> AcademicPeriodFK_1 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "BillingServiceItemFK")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> BillingServiceItemFK_1 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> EntryID_2 { get; set; }

		/// <summary>
		/// GenericCompare ties this end bound to StudentFK_1, with an error message for an end
		/// value below the start.
		/// </summary>
		[Display(Name = "StudentFK")]
		[GenericCompare(CompareToPropertyName="StudentFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> StudentFK_2 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "CourseFK")]
		[GenericCompare(CompareToPropertyName="CourseFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> CourseFK_2 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "AcademicPeriodFK")]
		[GenericCompare(CompareToPropertyName="AcademicPeriodFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> AcademicPeriodFK_2 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "BillingServiceItemFK")]
		[GenericCompare(CompareToPropertyName="BillingServiceItemFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> BillingServiceItemFK_2 { get; set; }
		
		/// <summary>
		/// The default procedure name is held per instance, so each search object can be pointed at
		/// another procedure through the setter.
		/// </summary>
		private string _sysDataSP = "[ErpWeb.Services.GetData]";
		
		public string SysDataSP
		{
			// The getter is private, so only Search() reads the name and outside code can only
			// replace it.
			private get{return _sysDataSP;}
			set{_sysDataSP = value;}
		}
		
        public string Search()
        {
			// Example: EntryID_1=5 and EntryID_2=9 append "N'tbSchoolCourseRegistration.EntryID >=
			// " + valNull("5", true) and then " and tbSchoolCourseRegistration.EntryID <= " +
			// valNull("9", true). Only the EntryID_1 fragment starts with N'. Every other fragment
			// starts with " and ".
			return @"exec " + this.SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = " + (EntryID_1.HasValue ? @"N'tbSchoolCourseRegistration.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @" and tbSchoolCourseRegistration.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (StudentFK_1.HasValue ? @" and tbSchoolCourseRegistration.StudentFK >= " + Utils.valNull(StudentFK_1.ToString(), true) : "") + (StudentFK_2.HasValue ? @" and tbSchoolCourseRegistration.StudentFK <= " + Utils.valNull(StudentFK_2.ToString(), true) : "") + (CourseFK_1.HasValue ? @" and tbSchoolCourseRegistration.CourseFK >= " + Utils.valNull(CourseFK_1.ToString(), true) : "") + (CourseFK_2.HasValue ? @" and tbSchoolCourseRegistration.CourseFK <= " + Utils.valNull(CourseFK_2.ToString(), true) : "") + (AcademicPeriodFK_1.HasValue ? @" and tbSchoolCourseRegistration.AcademicPeriodFK >= " + Utils.valNull(AcademicPeriodFK_1.ToString(), true) : "") + (AcademicPeriodFK_2.HasValue ? @" and tbSchoolCourseRegistration.AcademicPeriodFK <= " + Utils.valNull(AcademicPeriodFK_2.ToString(), true) : "") + (BillingServiceItemFK_1.HasValue ? @" and tbSchoolCourseRegistration.BillingServiceItemFK >= " + Utils.valNull(BillingServiceItemFK_1.ToString(), true) : "") + (BillingServiceItemFK_2.HasValue ? @" and tbSchoolCourseRegistration.BillingServiceItemFK <= " + Utils.valNull(BillingServiceItemFK_2.ToString(), true) : "");
        }
	}
	
	/// <summary>
	/// Maps the class to table tbSchoolDegree in schema dbo.
	/// </summary>
	[Table("tbSchoolDegree", Schema = "dbo")]
	public class SchoolDegree
	{
		/// <summary>
		/// The database generates the identity, so a new unsaved object holds 0, and
		/// ToStringUrlParameters writes an empty EntryID for it.
		/// </summary>
		[Display(Name = "Id")]
		[Key]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Required, at most 250 characters, and edited as multi-line text.
		/// </summary>
		[Required]
		[MaxLength(250)]
		[Display(Name = "Degree Name")]
		[DataType(DataType.MultilineText)]
		public string DegreeName { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> CreatedBy { get; set; }

		/// <summary>
		/// Shown as day-month-year, such as 05-Mar-2021, in edit mode too.
		/// </summary>
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}" , ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> UpdatedOn { get; set; }

		/// <summary>
		/// The bool is not nullable, so it always carries a value and Required never finds it
		/// missing.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// HiddenInput makes MVC render this value as a hidden field, so a posted form sends it
		/// back.
		/// </summary>
		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

		/// <summary>
		/// The field is static, so setting SysDataSP changes the procedure for every instance and
		/// every later call to ALL and the Row* methods in the process.
		/// </summary>
		private static string _sysDataSP = "[ErpWeb.Services.GetData]";
		
		public static string SysDataSP
		{
			private get{return _sysDataSP;}
			set{_sysDataSP = value;}
		}
		
		public string _ModelName
		{
			get{return "SchoolDegree";}
		}
		
		public string _TableName
		{
			get{return "tbSchoolDegree";}
		}
		
		/// <summary>
		/// Selects every column plus four _x_ columns. The two *By columns are empty strings and
		/// the two *On columns copy the stored dates. The text has no where clause.
		/// </summary>
		public string _SelectSQL
		{
			get{return @"select tbSchoolDegree.*, '' as _x_UpdatedBy, tbSchoolDegree.UpdatedOn as _x_UpdatedOn, '' as _x_CreatedBy, tbSchoolDegree.CreatedOn as _x_CreatedOn from tbSchoolDegree ";}
		}
		
        /// <summary>
        /// Starts from ToStringUrlParameters, turns "{" into "(", doubles each double quote and
        /// removes CRLF pairs. {"EntryID":"3",...} becomes (""EntryID"":""3"",...}, and the closing
        /// brace stays.
        /// </summary>
        public override string ToString()
        {
			return this.ToStringUrlParameters().Replace("{","(").Replace(@"""",@"""""").Replace("\r\n","");
        }
		
		/// <summary>
		/// Applies the replacements in order: "{" becomes "(", double quotes are doubled,
		/// backslashes are doubled, single quotes become &amp;#39; and backticks become \`.
		/// Backslashes are doubled before the backtick step, so the backslash that step adds stays
		/// single.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{","(").Replace(@"""",@"""""").Replace(@"\",@"\\").Replace("'","&#39;").Replace(@"`",@"\`");
		}
		
        /// <summary>
        /// Wraps every value in double quotes. A value becomes empty when EntryID is below 1, a
        /// nullable field is null or DegreeName is null or empty. Numbers and dates use ToString()
        /// in the current culture, and IsDeleted gives True or False. Example: a new degree named
        /// BSc gives
        /// {"EntryID":"","DegreeName":"BSc","CreatedBy":"",...,"IsDeleted":"False","SysRowVersion":"0"}.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
			return "{" + "" + ( EntryID >= 1 ? "\"EntryID\":\"" + EntryID.ToString() + "\"": "\"EntryID\":\"\"" )
			 + "," + (string.IsNullOrEmpty(DegreeName) ? "\"DegreeName\":\"\"" : "\"DegreeName\":\"" + DegreeName + "\"") 
			 + "," + ( CreatedBy.HasValue  ? "\"CreatedBy\":\"" + CreatedBy.ToString() + "\"": "\"CreatedBy\":\"\"" )
			 + "," + ( CreatedOn.HasValue  ? "\"CreatedOn\":\"" + CreatedOn.ToString() + "\"": "\"CreatedOn\":\"\"" )
			 + "," + ( UpdatedBy.HasValue  ? "\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"": "\"UpdatedBy\":\"\"" )
			 + "," + ( UpdatedOn.HasValue  ? "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"": "\"UpdatedOn\":\"\"" )
			 + ", \"IsDeleted\":\"" + IsDeleted.ToString() + "\""
			 + ", \"SysRowVersion\":\"" + SysRowVersion.ToString() + "\""
			 + "}";
        }
        /// <summary>
        /// Removes braces and all double quotes, so the same example becomes
        /// EntryID:,DegreeName:BSc,...,IsDeleted:False,SysRowVersion:0.
        /// </summary>
        public string ToStringUrl(){
			return this.ToStringUrlParameters().Replace("{","").Replace(@"""","").Replace("}","");
        }

		/// <summary>
		/// NOTES for  DegreeClass Childs
		/// </summary>
		public virtual async Task<ICollection<DegreeClass>> DegreeClassSchoolDegreeFKs(string sqlFilter = "")
		{
			return null;
		}

		/// <summary>
		/// NOTES for  SchoolAccreditation Childs
		/// </summary>
		public virtual async Task<ICollection<SchoolAccreditation>> SchoolAccreditationSchoolDegreeFKs(string sqlFilter = "")
		{
			return null;
		}

		/// <summary>
		/// NOTES for  SchoolCourse Childs
		/// </summary>
		public virtual async Task<ICollection<SchoolCourse>> SchoolCourseSchoolDegreeFKs(string sqlFilter = "")
		{
			return null;
		}
		
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return @"exec " + SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = """ + Utils.valNull(search) + @""", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
	    
        public static string RowFirst(int id, string search = "")
        {
			return @"exec " + SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = """ + Utils.valNull(search) + @""", @RowFirst=true, @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }   
	    
        public static string RowLast(int id, string search = "")
        {
			return @"exec " + SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = """ + Utils.valNull(search) + @""", @RowLast=true, @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }   
        
        public static string RowPrevious(int id, string search = "")
        {
			return @"exec " + SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = """ + Utils.valNull(search) + @""", @RowPrevious=true, @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
			return @"exec " + SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = """ + Utils.valNull(search) + @""", @RowNext=true, @Id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
	}
	
	/// <summary>
	/// Bind(Exclude) keeps SysDataSP out of model binding here as well.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SchoolDegree_Search
	{
		/// <summary>Please enter only numbers</summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }

		/// <summary>
		/// The 250-character limit matches the DegreeName column.
		/// </summary>
		[MaxLength(250)]
		[Display(Name = "DegreeName")]
		public string DegreeName_1 { get; set; }

		/// <summary>Please enter only numbers</summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public Nullable<int> EntryID_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "DegreeName")]
		public string DegreeName_2 { get; set; }
		
		private string _sysDataSP = "[ErpWeb.Services.GetData]";
		
		public string SysDataSP
		{
			private get{return _sysDataSP;}
			set{_sysDataSP = value;}
		}
		
        /// <summary>
        /// Builds the same exec prefix as the registration search. It then adds the EntryID range
        /// and a text lower bound on DegreeName.
        /// </summary>
        public string Search()
        {
			// The DegreeName_1 fragment depends on a null check, not an emptiness check, so an
			// empty string still adds " and tbSchoolDegree.DegreeName >= N" followed by
			// valNull(DegreeName_1, false).
			return @"exec " + this.SysDataSP + @" @FormUserId='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',@FormSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"',@Search = " + (EntryID_1.HasValue ? @"N'tbSchoolDegree.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @" and tbSchoolDegree.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (DegreeName_1 != null ? @" and tbSchoolDegree.DegreeName >= N" + Utils.valNull(DegreeName_1, false) : "");
        }
	}
}
