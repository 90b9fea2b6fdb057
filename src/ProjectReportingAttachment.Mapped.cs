using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbProjectReportingAttachment", Schema = "dbo")]
	public partial class ProjectReportingAttachment
	{
		public ProjectReportingAttachment() {}
		
		#region PROPERTIES
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[Key][Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID {
				get { return this._EntryID; }
				set { this._EntryID = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ProjectReportingFK;
		[Display(Name = "Project Reporting"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), ForeignKey("ProjectReportingProjectReportingFK")]
		[Required]
		public int ProjectReportingFK { 
				get { return this._ProjectReportingFK; }
				set { this._ProjectReportingFK = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename;
		[MaxLength(250)][Display(Name = "Filename"), DataType(DataType.MultilineText)]
		[Required]
		public string Filename { 
				get { return this._Filename; }
				set { this._Filename = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _FileSize;
		[Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<int> FileSize { 
				get { return this._FileSize; }
				set { this._FileSize = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType;
		[MaxLength(150)][Display(Name = "Mime Type")]
		public string MimeType { 
				get { return this._MimeType; }
				set { this._MimeType = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		[MaxLength(50)][Display(Name = "Notes")]
		public string Notes { 
				get { return this._Notes; }
				set { this._Notes = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _AttachmentType;
		[Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<int> AttachmentType { 
				get { return this._AttachmentType; }
				set { this._AttachmentType = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _CreatedBy;
		[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<int> CreatedBy { 
				get { return this._CreatedBy; }
				set { this._CreatedBy = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _CreatedOn;
		[Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> CreatedOn { 
				get { return this._CreatedOn; }
				set { this._CreatedOn = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _UpdatedBy;
		[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<int> UpdatedBy { 
				get { return this._UpdatedBy; }
				set { this._UpdatedBy = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _UpdatedOn;
		[Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> UpdatedOn { 
				get { return this._UpdatedOn; }
				set { this._UpdatedOn = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { 
				get { return this._IsDeleted; }
				set { this._IsDeleted = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { 
				get { return this._SysRowVersion; }
				set { this._SysRowVersion = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		[MaxLength(150)][Display(Name = "Sys Ref")]
		public string SysRef { 
				get { return this._SysRef; }
				set { this._SysRef = value; }
				}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Base64Data;
		public string Base64Data { 
				get { return this._Base64Data; }
				set { this._Base64Data = value; }
				}
		
	public string _ModelName
	{
		get
		{
			return "ProjectReportingAttachment";
		}
	}
	public string _TableName
	{
		get
		{
			return "tbProjectReportingAttachment";
		}
	}
	public string _SelectSQL
	{
		get
		{
			return
			"select [tbProjectReportingAttachment].[EntryID], [tbProjectReportingAttachment].[ProjectReportingFK], [tbProjectReportingAttachment].[Filename], [tbProjectReportingAttachment].[FileSize], [tbProjectReportingAttachment].[MimeType], [tbProjectReportingAttachment].[Notes], [tbProjectReportingAttachment].[AttachmentType], [tbProjectReportingAttachment].[CreatedBy], [tbProjectReportingAttachment].[CreatedOn], [tbProjectReportingAttachment].[UpdatedBy], [tbProjectReportingAttachment].[UpdatedOn], [tbProjectReportingAttachment].[IsDeleted], [tbProjectReportingAttachment].[SysRowVersion], [tbProjectReportingAttachment].[SysRef]	from [dbo].[tbProjectReportingAttachment]";
		}
	}
		#endregion
		
		#region ToString
		public override string ToString()
		{
			return ToStringUrlParameters()
				.Replace("||", "{c-pp}")
				.Replace("/", "{s-fs}")
				.Replace("&", "")
				;
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("||", "{c-pp}")
				.Replace("/", "{s-fs}")
				
				.Replace("'", "{s-sq}")
				.Replace("\\", "{s-bs}")
				.Replace("\"", "\\\"")
				;
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + 
				(EntryID < 1 ? "" : "&EntryID=" + EntryID + "") + 
				(ProjectReportingFK < 1 ? "" : withParents ? "&ProjectReportingProjectReportingFK=" + ProjectReportingProjectReportingFK.ToStringUrlParameters(withParents) + "" : "&ProjectReportingFK=" + ProjectReportingFK.ToString() + "") + 
				(string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "") + 
				(!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "") + 
				(string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") + 
				(string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") + 
				(!AttachmentType.HasValue ? "" : withParents ? "&ProjectReportingAttachmentTypeAttachmentType=" + ProjectReportingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + "") + 
				(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
				(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") + 
				(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
				(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + 
				("&IsDeleted=" + IsDeleted.ToString()) + 
				("&SysRowVersion=" + SysRowVersion.ToString() + "") + 
				(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") 
				
				;
		}
		
		#endregion
		
		public string ToStringUrl()
		{

			return ToStringUrlParameters()
				.Replace("/", "")
				.Replace("&", "")
				;
		}
		
		#region Foreign Key Nav objects
		
		
		
		#if REPEAT // built in ProjectReportingAttachment.cs
		[InverseProperty("ProjectReportingAttachmentProjectReportingFKs")]
		[ForeignKey("ProjectReportingFK")]
		public virtual ProjectReporting ProjectReportingProjectReportingFK { get {
				if (ProjectReportingFK < 1) return null;
				_ProjectReportingProjectReportingFK = _ProjectReportingProjectReportingFK == null ?DTO.ProjectReporting_X("SELECT * FROM tbProjectReporting WHERE EntryID = " + ProjectReportingFK.ToString()).FirstOrDefault() : _ProjectReportingProjectReportingFK;
				return _ProjectReportingProjectReportingFK;
			} }
		#endif
		private ProjectReporting _ProjectReportingProjectReportingFK;
		
		#if REPEAT // built in ProjectReportingAttachment.cs
		[InverseProperty("ProjectReportingAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual ProjectReportingAttachmentType ProjectReportingAttachmentTypeAttachmentType { get {
				if (!AttachmentType.HasValue) return null;
				_ProjectReportingAttachmentTypeAttachmentType = _ProjectReportingAttachmentTypeAttachmentType == null ?DTO.ProjectReportingAttachmentType_X("SELECT * FROM tbProjectReportingAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault() : _ProjectReportingAttachmentTypeAttachmentType;
				return _ProjectReportingAttachmentTypeAttachmentType;
			} }
		#endif
		private ProjectReportingAttachmentType _ProjectReportingAttachmentTypeAttachmentType;
		#endregion
		
		#region SP User Defined Functions
		#pragma warning disable CS0169, CS0649
		
		public static string SysDataSP { private get; set; } = "{DTO}";
		
		#pragma warning restore CS0169, CS0649
		#endregion
		
		#region Static SELECT queries
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search="+ Utils.valNull(search) +", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)  ;
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search="+ Utils.valNull(search) +" , @RowFirst=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search="+ Utils.valNull(search) +" , @RowLast=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search="+ Utils.valNull(search) +" , @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @search="+ Utils.valNull(search) +" , @RowNext=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
		
		#endregion
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProjectReportingAttachment_Search
	{
		#region PROPERTIES
		#region FIELDS
		#endregion //FIELDS
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID;
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { 
				get { return this._EntryID; }
				set { this._EntryID = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProjectReportingFK;
		[Display(Name = "ProjectReportingFK"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? ProjectReportingFK_1 { 
				get { return this._ProjectReportingFK; }
				set { this._ProjectReportingFK = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename;
		[MaxLength(250)][Display(Name = "Filename")]
		public string Filename_1 { 
				get { return this._Filename; }
				set { this._Filename = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize;
		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? FileSize_1 { 
				get { return this._FileSize; }
				set { this._FileSize = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType;
		[MaxLength(150)][Display(Name = "MimeType")]
		public string MimeType_1 { 
				get { return this._MimeType; }
				set { this._MimeType = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		[MaxLength(50)][Display(Name = "Notes")]
		public string Notes_1 { 
				get { return this._Notes; }
				set { this._Notes = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType;
		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? AttachmentType_1 { 
				get { return this._AttachmentType; }
				set { this._AttachmentType = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID2;
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 { 
				get { return this._EntryID2; }
				set { this._EntryID2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProjectReportingFK2;
		[GenericCompare(CompareToPropertyName = "ProjectReportingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProjectReportingFK"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? ProjectReportingFK_2 { 
				get { return this._ProjectReportingFK2; }
				set { this._ProjectReportingFK2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename2;
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { 
				get { return this._Filename2; }
				set { this._Filename2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize2;
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? FileSize_2 { 
				get { return this._FileSize2; }
				set { this._FileSize2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType2;
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { 
				get { return this._MimeType2; }
				set { this._MimeType2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes2;
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2 { 
				get { return this._Notes2; }
				set { this._Notes2 = value; }
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType2;
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? AttachmentType_2 { 
				get { return this._AttachmentType2; }
				set { this._AttachmentType2 = value; }
				}
		#endregion
		
		
		#region SP User Defined Functions
		#pragma warning disable CS0169, CS0649
		public string SysDataSP { private get; set; } = "{DTO}";
		#pragma warning restore CS0169, CS0649
		#endregion
		
		#region SEARCH
		public string Search()
		{
			return "exec [spUx_" + SysDataSP + "ProjectReportingAttachment_X2] @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' , @sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
							(EntryID_1.HasValue ? ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "") + 
							(!EntryID_2.HasValue ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) + "") + 
							(!ProjectReportingFK_1.HasValue ? "" : ", @ProjectReportingFK = " + Utils.valNull(ProjectReportingFK_1.ToString(), true) + "") + 
							(!ProjectReportingFK_2.HasValue ? "" : ", @ProjectReportingFK2 = " + Utils.valNull(ProjectReportingFK_2.ToString(), true) + "") + 
							(Filename_1 == null ? "" : ", @Filename = " + Utils.valNull(Filename_1, false) + "") + 
							(!FileSize_1.HasValue ? "" : ", @FileSize = " + Utils.valNull(FileSize_1.ToString(), true) + "") + 
							(!FileSize_2.HasValue ? "" : ", @FileSize2 = " + Utils.valNull(FileSize_2.ToString(), true) + "") + 
							(MimeType_1 == null ? "" : ", @MimeType = " + Utils.valNull(MimeType_1, false) + "") + 
							(Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, false) + "") + 
							(!AttachmentType_1.HasValue ? "" : ", @AttachmentType = " + Utils.valNull(AttachmentType_1.ToString(), true) + "") + 
							(!AttachmentType_2.HasValue ? "" : ", @AttachmentType2 = " + Utils.valNull(AttachmentType_2.ToString(), true) + "") 
							;
		}
		#endregion
	}
}
