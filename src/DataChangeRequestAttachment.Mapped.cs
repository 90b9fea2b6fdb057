using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbDataChangeRequestAttachment", Schema="dbo")]
	public partial class DataChangeRequestAttachment
	{
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[ForeignKey("DataChangeRequestDataChangeRequestFK")]
		[Required]
		[Display(Name = "Data Change Request")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int DataChangeRequestFK { get; set; }

		[DataType(DataType.MultilineText)]
		[Display(Name="Filename")]
		[Required]
		[MaxLength(250)]
		public string Filename { get; set; }

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name="Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name="Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		#endif

		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		#endif

		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in DataChangeRequestAttachment.cs
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		#endif

		public string Base64Data { get; set; }

		public string _ModelName { get { return "DataChangeRequestAttachment"; } }

		public string _TableName { get { return "tbDataChangeRequestAttachment"; } }

		public string _SelectSQL { get { return "ErpAdmin.generated.procDataChangeRequestAttachment_X"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "\n").Replace("&", ",\n").Replace("=null", "=");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",\n").Replace("=null", ":null").Replace("=", ":").Replace("\"", "\\\"");
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
				"?" + 
				(EntryID < 1 ? "" : "entryID=" + EntryID.ToString()) + (DataChangeRequestFK < 1 ? "" : (withParents ? "&dataChangeRequestFK=["+(DataChangeRequestDataChangeRequestFK.ToStringUrlParameters(withParents))+"]" : "&dataChangeRequestFK=" + DataChangeRequestFK.ToString())) + 
				"&filename=" + (string.IsNullOrEmpty(Filename) ? "null" : Filename) + "" + 
				"&fileSize=" + (FileSize == null ? "null" : FileSize.ToString()) + "" + 
				"&mimeType=" + (string.IsNullOrEmpty(MimeType) ? "null" : MimeType) + "" + 
				"&notes=" + (string.IsNullOrEmpty(Notes) ? "null" : Notes) + "" + 
				(AttachmentType == null ? "" : (withParents ? "&attachmentType=[" + (DataChangeRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents))+"]" : "&attachmentType=" + AttachmentType.ToString())) + 
				"&createdBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "" + 
				"&createdOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "" + 
				"&updatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "" + 
				"&updatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "" + 
				"&isDeleted=" + (IsDeleted.ToString()) + "" + 
				"&sysRowVersion=" + SysRowVersion.ToString() + "" + 
				"&sysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "" + 
				"";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=null", "");
		}

		#region parents

		private DataChangeRequest _dataChangeRequestDataChangeRequestFK;

		private DataChangeRequestAttachmentType _dataChangeRequestAttachmentTypeAttachmentType;

		[ForeignKey("DataChangeRequestFK")]
		[InverseProperty("DataChangeRequestAttachmentDataChangeRequestFKs")]
		public virtual DataChangeRequest DataChangeRequestDataChangeRequestFK
		{
			get
			{
				return DataChangeRequestFK < 1 ? null : _dataChangeRequestDataChangeRequestFK ?? (_dataChangeRequestDataChangeRequestFK = DTO.DataChangeRequest_X("SELECT * FROM tbDataChangeRequest WHERE EntryID = " + DataChangeRequestFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("DataChangeRequestAttachmentAttachmentTypes")]
		public virtual DataChangeRequestAttachmentType DataChangeRequestAttachmentTypeAttachmentType
		{
			get
			{
				return AttachmentType == null ? null : _dataChangeRequestAttachmentTypeAttachmentType ?? (_dataChangeRequestAttachmentTypeAttachmentType = DTO.DataChangeRequestAttachmentType_X("SELECT * FROM tbDataChangeRequestAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
			}
		}


		#endregion parents

		#region actions

		public static string SysDataSP { private get; set; } = "spSysData";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', @searchParameters=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', @searchParameters=" + Utils.valNull(search) + ", @firstID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', @searchParameters=" + Utils.valNull(search) + ", @lastID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', @searchParameters=" + Utils.valNull(search) + ", @previousID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', @searchParameters=" + Utils.valNull(search) + ", @nextID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion actions
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DataChangeRequestAttachment_Search
	{
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="DataChangeRequestFK")]
		public int? DataChangeRequestFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name="Filename")]
		public string Filename_1 { get; set; }

		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name="Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name="AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "DataChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="DataChangeRequestFK")]
		public int? DataChangeRequestFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name="Filename")]
		public string Filename_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="FileSize")]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name="MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(50)]
		[Display(Name="Notes")]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

		public string SysDataSP { private get; set; } = "spSysData";

		#if REPEAT // built in DataChangeRequestAttachment.cs
		public string Search()
		{
			return "exec " + SysDataSP + " 'ModuleDataAccess', 'Login', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				(EntryID_1 == null ? "" : ", @filterEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @filterEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(DataChangeRequestFK_1 == null ? "" : ", @filterDataChangeRequestFK_1=" + Utils.valNull(DataChangeRequestFK_1.ToString(), true)) +
				(DataChangeRequestFK_2 == null ? "" : ", @filterDataChangeRequestFK_2=" + Utils.valNull(DataChangeRequestFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ", @filterFilename_1=" + Utils.valNull(Filename_1)) +
				(FileSize_1 == null ? "" : ", @filterFileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
				(FileSize_2 == null ? "" : ", @filterFileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ", @filterMimeType_1=" + Utils.valNull(MimeType_1)) +
				(Notes_1 == null ? "" : ", @filterNotes_1=" + Utils.valNull(Notes_1)) +
				(AttachmentType_1 == null ? "" : ", @filterAttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
				(AttachmentType_2 == null ? "" : ", @filterAttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
		}
		#endif
	}
}
