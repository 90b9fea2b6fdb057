namespace ErpWeb.Services.Models {
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web;

	using ErpWeb.Services.MyCode;

		[Table(name: "tbCourseAttachment", Schema = "dbo")]
	public partial class CourseAttachment  {
		
		public CourseAttachment () {
		}

		public string _ModelName { get { return "CourseAttachment"; } }
		public string _TableName { get { return "tbCourseAttachment"; } }
		public string _SelectSQL { get { return "SELECT tbCourseAttachment.* FROM dbo.tbCourseAttachment"; } }

		[Display(Name = @"Id")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
			
		[Display(Name = @"Course")]
		[ForeignKey(@"CourseCourseFK")]
		[Required]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int CourseFK { get; set; }
			
		[Display(Name = @"Filename")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Required]
		public string Filename { get; set; }
			
		[Display(Name = @"File Size")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? FileSize { get; set; }
			
		[Display(Name = @"Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }
			
		[Display(Name = @"Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }
			
		[Display(Name = @"Attachment Type")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? AttachmentType { get; set; }
			
		[Display(Name = @"Created By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }
			
		[DataType(DataType.Date)]
		[Display(Name = @"Created On")]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public System.DateTime? CreatedOn { get; set; }
			
		[Display(Name = @"Updated By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }
			
		[DataType(DataType.Date)]
		[Display(Name = @"Updated On")]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public System.DateTime? UpdatedOn { get; set; }
			
		[Display(Name = @"Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
			
		[Display(Name = @"Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }
			
		[Display(Name = @"Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
			
		public string Base64Data { get; set; }

	#region Relationships

		#if REPEAT // built in CourseAttachment.cs
		[ForeignKey(@"CourseFK")]
		[InverseProperty(@"CourseAttachmentCourseFKs")]
		public virtual Course CourseCourseFK { 
			get {
				if (CourseFK >= 1) {
					return _CourseCourseFK ?? (_CourseCourseFK = DTO.Course_X(sqlCond:"tbCourse.EntryID = " + CourseFK.ToString()).FirstOrDefault()); 
				}  else { 
					return null;
				} 
			} 
		} 
		#endif
		Course _CourseCourseFK;
		
		#if REPEAT // built in CourseAttachment.cs
		[ForeignKey(@"AttachmentType")]
		[InverseProperty(@"CourseAttachmentAttachmentTypes")]
		public virtual CourseAttachmentType CourseAttachmentTypeAttachmentType { 
			get {
				if (AttachmentType.HasValue) {
					return _CourseAttachmentTypeAttachmentType ?? (_CourseAttachmentTypeAttachmentType = DTO.CourseAttachmentType_X(sqlCond:"tbCourseAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault()); 
				}  else { 
					return null;
				} 
			} 
		} 
		#endif
		CourseAttachmentType _CourseAttachmentTypeAttachmentType;
		
	#endregion

		public override  string ToString() { 
			return ToStringUrlParameters(withParents:false)
				.Replace("?",";")
				.Replace("&",";")
				.Replace("&",""); 
		} 

		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents)
				.Replace("?",";")
				.Replace("&",";")
				.Replace("=",":")
				.Replace("'","\\'")
				.Replace("\"","\\\"");
		}

		#if REPEAT // built in CourseAttachment.cs
		public string ToStringUrlParameters(bool withParents = false) {
			return "={" 
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
				+ (CourseFK < 1 ? "" : withParents ? "CourseCourseFK=" + CourseCourseFK.ToStringUrlParameters(withParents) + "&" : "CourseFK=" + CourseFK.ToString() + "&")
				+ (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
				+ (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (!AttachmentType.HasValue ? "" : withParents ? "CourseAttachmentTypeAttachmentType=" + CourseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted="+IsDeleted.ToString()+"&"
				+ "SysRowVersion="+SysRowVersion.ToString()+"&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "}";
		}
		#endif

		#if REPEAT // built in CourseAttachment.cs
		public string ToStringUrl() { 
			return ToStringUrlParameters(withParents:false).Replace("}", "").Replace("&", ""); 
		} 
		#endif

		static string _SysDataSP = "dbo.SysData";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#if REPEAT // built in CourseAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
				return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @action = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @itemsPerPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourseAttachment.cs
		public static string RowFirst(int id, string search = "") {
				return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @action = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @getDefaultResult = 'FIRST', @entryId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourseAttachment.cs
		public static string RowLast(int id, string search = "") {
				return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @action = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @getDefaultResult = 'LAST', @entryId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourseAttachment.cs
		public static string RowPrevious(int id, string search = "") {
				return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @action = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @getDefaultResult = 'PREVIOUS', @entryId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in CourseAttachment.cs
		public static string RowNext(int id, string search = "") {
				return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @action = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @getDefaultResult = 'NEXT', @entryId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

	}


// CourseAttachment_Search start 

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class CourseAttachment_Search  {

		#if REPEAT // built in CourseAttachment_Search.cs
		public CourseAttachment_Search() {}
		#endif

	[Display(Name = @"EntryID")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? EntryID_1 { get; set; }

	[Display(Name = @"CourseFK")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? CourseFK_1 { get; set; }

	[Display(Name = @"Filename")]
	[MaxLength(250)]
	public string Filename_1 { get; set; }

	[Display(Name = @"FileSize")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? FileSize_1 { get; set; }

	[Display(Name = @"MimeType")]
	[MaxLength(150)]
	public string MimeType_1 { get; set; }

	[Display(Name = @"Notes")]
	[MaxLength(50)]
	public string Notes_1 { get; set; }

	[Display(Name = @"AttachmentType")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? AttachmentType_1 { get; set; }

	[Display(Name = @"EntryID")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? EntryID_2 { get; set; }

	[Display(Name = @"CourseFK")]
	[GenericCompare(CompareToPropertyName = "CourseFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? CourseFK_2 { get; set; }

	[Display(Name = @"Filename")]
	[MaxLength(250)]
	public string Filename_2 { get; set; }

	[Display(Name = @"FileSize")]
	[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? FileSize_2 { get; set; }

	[Display(Name = @"MimeType")]
	[MaxLength(150)]
	public string MimeType_2 { get; set; }

	[Display(Name = @"Notes")]
	[MaxLength(50)]
	public string Notes_2 { get; set; }

	[Display(Name = @"AttachmentType")]
	[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	public int? AttachmentType_2 { get; set; }

		string _SysDataSP = "dbo.SysData";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#if REPEAT // built in CourseAttachment_Search.cs
		public string Search() {
				return "EXEC " + SysDataSP + " '" 
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" 
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
                    +  (this.EntryID_1.HasValue ? "', @id = ''" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    +  (this.EntryID_2.HasValue ? "', @id2 = '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    +  (CourseFK_1.HasValue ? "', @row = ''" + ErpWeb.Services.MyCode.Utils.valNull(CourseFK_1.ToString(), true) : "")
                    +  (CourseFK_2.HasValue ? "', @row2 = '" + ErpWeb.Services.MyCode.Utils.valNull(CourseFK_2.ToString(), true) : "")
                    +  (Filename_1 != null ? "', @s = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")
                    +  (FileSize_1 != null ? "', @n = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true): "")
                    +  (FileSize_2 != null ? "', @n2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                    +  (MimeType_1 != null ? "', @s1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")
                    +  (Notes_1 != null ? "', @s2 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
                    +  (AttachmentType_1 != null ? "', @s3 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
                    +  (AttachmentType_2 != null ? "', @s4 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
					;
		}
		#endif

	}

// CourseAttachment_Search end

} // end of namespace
