using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Messaging;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	///<summary>
	///Description: StaffAttendanceAttachment
	///
	///Table: tbStaffAttendanceAttachment
	///</summary>
	[Table("tbStaffAttendanceAttachment", Schema = "dbo")]
	public partial class StaffAttendanceAttachment
	{
		public StaffAttendanceAttachment() 
		{
		}
		
		#region Field: EntryID
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,Display(Name = "Id")
		,DatabaseGenerated(DatabaseGeneratedOption.Identity)
		,Key]
		public int EntryID { get; set; }
		#endregion
		#region Field: StaffAttendanceFK
		/*
		This is a FK() of StaffAttendance
		*/
		[Required
		,RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,ForeignKey("StaffAttendanceStaffAttendanceFK")
		,Display(Name = "Staff Attendance")]
		public int StaffAttendanceFK { get; set; }
		#endregion
		#region Field: Filename
		[MaxLength(250)
		,Required
		,DataType(DataType.MultilineText)
		,Display(Name = "Filename")]
		public string Filename { get; set; }
		#endregion
		#region Field: FileSize
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,Display(Name = "File Size")]
		public int? FileSize { get; set; }
		#endregion
		#region Field: MimeType
		[MaxLength(150)
		,Display(Name = "Mime Type")]
		public string MimeType { get; set; }
		#endregion
		#region Field: Notes
		[MaxLength(150)
		,Display(Name = "Notes")]
		public string Notes { get; set; }
		#endregion
		#region Field: AttachmentType
		/*
		This is a FK() of StaffAttendanceAttachmentType
		*/
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }
		#endregion
		#region Field: CreatedBy
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		#endregion
		#region Field: CreatedOn
		[DataType(DataType.Date)
		,DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")
		,Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		#endregion
		#region Field: UpdatedBy
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")
		,Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		#endregion
		#region Field: UpdatedOn
		[DataType(DataType.Date)
		,DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")
		,Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		#endregion
		#region Field: IsDeleted
		[Required
		,Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		#endregion
		#region Field: SysRowVersion
		[HiddenInput
		,Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		#endregion
		#region Field: SysRef
		[MaxLength(150)
		,Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		#endregion
		#region Field: Base64Data
		public string Base64Data { get; set; }
		#endregion
		
		public string _ModelName
		{
			get
			{
				return "StaffAttendanceAttachment";
			}
		}
		
		public string _TableName
		{
			get
			{
				return "StaffAttendanceAttachment";
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [StaffAttendanceAttachment]";
			}
		}
		
		/// <summary>Dumps the contents of this class, without the parents</summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("&", "~~1~~").Replace("?", "~~2~~").Replace("()", "");
		}
        
		/// <summary>Dumps the contents of this class with its special characters escaped</summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", "~~1~~").Replace("?", "~~2~~").Replace("'", "''").Replace("&", "%26").Replace("+", "%2B");
		}

        /// <summary>Dumps the contents of this class into a &amp; separated string</summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + 
				((this.EntryID < 1) ? "" : "&EntryID=" + this.EntryID + "") +
				((this.StaffAttendanceFK < 1) ? "" : (withParents ? "&StaffAttendanceStaffAttendanceFK=" + this.StaffAttendanceStaffAttendanceFK.ToStringUrlParameters(withParents) + "" : "&StaffAttendanceFK=" + this.StaffAttendanceFK + "")) +
				(string.IsNullOrEmpty(this.Filename) ? "" : "&Filename=" + this.Filename + "") +
				((!this.FileSize.HasValue) ? "" : "&FileSize=" + this.FileSize + "") +
				(string.IsNullOrEmpty(this.MimeType) ? "" : "&MimeType=" + this.MimeType + "") +
				(string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes + "") +
				((!this.AttachmentType.HasValue) ? "" : (withParents ? "&StaffAttendanceAttachmentTypeAttachmentType=" + this.StaffAttendanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + this.AttachmentType + "")) +
				((!this.CreatedBy.HasValue) ? "" : "&CreatedBy=" + this.CreatedBy + "") +
				((!this.CreatedOn.HasValue) ? "" : "&CreatedOn=" + this.CreatedOn + "") +
				((!this.UpdatedBy.HasValue) ? "" : "&UpdatedBy=" + this.UpdatedBy + "") +
				((!this.UpdatedOn.HasValue) ? "" : "&UpdatedOn=" + this.UpdatedOn + "") +
				"&IsDeleted=" + this.IsDeleted +
				"&SysRowVersion=" + this.SysRowVersion + "" +
				(string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") +
			"";
		}
				
        /// <summary>Dumps the contents of this class into a string so you can pass values back on a HttpPost!</summary>
        public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false/*parents not needed inside an input as hidden field*/).Replace("&", "").Replace("?", "").Replace("()", "");
		}

		private StaffAttendance _StaffAttendanceStaffAttendanceFK;

		private StaffAttendanceAttachmentType _StaffAttendanceAttachmentTypeAttachmentType;

		#if REPEAT // built in StaffAttendanceAttachment.cs
		[ForeignKey("StaffAttendanceFK")]
		[InverseProperty("StaffAttendanceAttachmentStaffAttendanceFKs")]
		public virtual StaffAttendance StaffAttendanceStaffAttendanceFK
		{
			get
			{
				if (StaffAttendanceFK < 1)
					return null;
				
				if (_StaffAttendanceStaffAttendanceFK == null)
				{
					_StaffAttendanceStaffAttendanceFK = DTO.StaffAttendance_X("SELECT * FROM tbStaffAttendance WHERE EntryID = " + this.StaffAttendanceFK).FirstOrDefault();
				}
				
				return _StaffAttendanceStaffAttendanceFK;
			}
		}
		#endif
		
		
		#if REPEAT // built in StaffAttendanceAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("StaffAttendanceAttachmentAttachmentTypes")]
		public virtual StaffAttendanceAttachmentType StaffAttendanceAttachmentTypeAttachmentType
		{
			get
			{
				if (!AttachmentType.HasValue)
					return null;
				
				if (_StaffAttendanceAttachmentTypeAttachmentType == null)
				{
					_StaffAttendanceAttachmentTypeAttachmentType = DTO.StaffAttendanceAttachmentType_X("SELECT * FROM tbStaffAttendanceAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault();
				}
				
				return _StaffAttendanceAttachmentTypeAttachmentType;
			}
		}
		#endif
		
		
		/// <summary>This should be changed for the SPROC that has your meta data within it</summary>
		public static string SysDataSP { private get;  set; } = "SysData_StaffAttendanceAttachment";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
            return "EXEC " + SysDataSP + " @ACTION='ALL', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @AuditDescription=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search = "")
		{
             return "EXEC " + SysDataSP + " @ACTION='FIRST', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @AuditDescription=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowLast(int id, string search = "")
		{
             return "EXEC " + SysDataSP + " @ACTION='LAST', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @AuditDescription=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowPrevious(int id, string search = "")
		{
             return "EXEC " + SysDataSP + " @ACTION='PREVIOUS', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @AuditDescription=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowNext(int id, string search = "")
		{
             return "EXEC " + SysDataSP + " @ACTION='NEXT', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @AuditDescription=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageId=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class StaffAttendanceAttachment_Search
	{
		#region Field EntryID
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		#endregion

		#region Field StaffAttendanceFK
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StaffAttendanceFK")]
		public int? StaffAttendanceFK_1 { get; set; }
		#endregion

		#region Field Filename
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }
		#endregion

		#region Field FileSize
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }
		#endregion

		#region Field MimeType
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }
		#endregion

		#region Field Notes
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		#endregion

		#region Field AttachmentType
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }
		#endregion

		#region Field EntryID upper bound
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		#endregion

		#region Field StaffAttendanceFK upper bound
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StaffAttendanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "StaffAttendanceFK")]
		public int? StaffAttendanceFK_2 { get; set; }
		#endregion

		#region Field Filename
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }
		#endregion

		#region Field FileSize upper bound
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }
		#endregion

		#region Field MimeType
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }
		#endregion

		#region Field Notes
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		#endregion

		#region Field AttachmentType upper bound
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 { get; set; }
		#endregion

		/// <summary>This should be changed for the SPROC that has your meta data within it</summary>
		public string SysDataSP { private get;  set; } = "SysData_StaffAttendanceAttachment";

		#if REPEAT // built in StaffAttendanceAttachment.cs
		public string Search()
		{
            return "EXEC " + SysDataSP + " @ACTION='SEARCH', @User_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "") + (EntryID_2 == null ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "") + (StaffAttendanceFK_1 == null ? "" : ", @StaffAttendanceFK=" + ErpWeb.Services.MyCode.Utils.valNull(StaffAttendanceFK_1.ToString(),true) + "") + (StaffAttendanceFK_2 == null ? "" : ", @StaffAttendanceFK2=" + ErpWeb.Services.MyCode.Utils.valNull(StaffAttendanceFK_2.ToString(),true) + "") + (Filename_1 == null ? "" : ", @Filename=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1,false)) + (FileSize_1 == null ? "" : ", @FileSize=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(),true) + "") + (FileSize_2 == null ? "" : ", @FileSize2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(),true) + "") + (MimeType_1 == null ? "" : ", @MimeType=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "" : ", @Notes=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false)) + (AttachmentType_1 == null ? "" : ", @AttachmentType=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(),true) + "") + (AttachmentType_2 == null ? "" : ", @AttachmentType2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(),true) + "") + "";
		}
		#endif
	}
}
