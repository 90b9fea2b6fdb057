using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnerShipChangeAttachment", Schema = "dbo")]
    public partial class PlotOwnerShipChangeAttachment
    {
        public PlotOwnerShipChangeAttachment() { }
        private static string sysDataSP = "spPlotOwnerShipChangeAttachment";

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key,Display(Name = "Id"),DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required,Display(Name = "Plot Owner Ship Change"),ForeignKey("PlotOwnershipChangePlotOwnerShipChangeFK")]
		public int PlotOwnerShipChangeFK { get; set; }

		[Required,Display(Name = "Filename"),MaxLength(250),DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type"),MaxLength(150)]
		public string MimeType { get; set; }

		[MaxLength(50),Display(Name = "Notes")]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On"),DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required,Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput,Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150),Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

        public string Base64Data { get; set; }

		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		public string _ModelName { get { return "Plot Owner Ship Change Attachment"; } }
		public string _TableName { get { return "tbPlotOwnerShipChangeAttachment"; } }
		public string _SelectSQL { get { return "SELECT EntryID FROM tbPlotOwnerShipChangeAttachment"; } }
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("<br />", "\n").Replace("</br>", "?").Replace("&", "");
		}
		#endif

		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("<br />", "\n").Replace("</br>", "?").Replace("&#39;", "'").Replace("'", "&#39;").Replace("&quot;", "\"");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return string.Concat(new string[] { 
			"?",
			this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&",
			this.PlotOwnerShipChangeFK < 1 ? "" : withParents ? "PlotOwnerShipChangeFK=(" + this.PlotOwnershipChangePlotOwnerShipChangeFK.ToStringUrlParameters(withParents) + ")&" : "PlotOwnerShipChangeFK=" + this.PlotOwnerShipChangeFK.ToString() + "&",
			string.IsNullOrEmpty(this.Filename) == true ? "" : "Filename=" + this.Filename + "&",
			!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize.ToString() + "&",
			string.IsNullOrEmpty(this.MimeType) == true ? "" : "MimeType=" + this.MimeType + "&",
			string.IsNullOrEmpty(this.Notes) == true ? "" : "Notes=" + this.Notes + "&",
			!this.AttachmentType.HasValue ? "" : withParents ? "AttachmentType=(" + this.PlotOwnerShipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")&" : "AttachmentType=" + this.AttachmentType.ToString() + "&",
			!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&",
			!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&",
			!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&",
			!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&",
			"IsDeleted=",
			this.IsDeleted.ToString(),
			"&",
			"SysRowVersion=",
			this.SysRowVersion.ToString(),
			"&",
			string.IsNullOrEmpty(this.SysRef) == true ? "" : "SysRef=" + this.SysRef + "&",
			"EOF=True"});
		}
		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("EOF=True", "").Replace("&", "");
		}
		#endif

		private PlotOwnershipChange plotOwnershipChangeCache;
		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		[InverseProperty("PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs")]
		[ForeignKey("PlotOwnerShipChangeFK")]
		public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnerShipChangeFK { get { if (this.PlotOwnerShipChangeFK >= 1) return plotOwnershipChangeCache == null ? plotOwnershipChangeCache = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID=" + PlotOwnerShipChangeFK.ToString()).FirstOrDefault() : plotOwnershipChangeCache; return null; } }
		#endif
		private PlotOwnerShipChangeAttachmentType attachmentTypeCache;
		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("PlotOwnerShipChangeAttachmentAttachmentTypes")]
		public virtual PlotOwnerShipChangeAttachmentType PlotOwnerShipChangeAttachmentTypeAttachmentType { get { return this.AttachmentType.HasValue ? attachmentTypeCache == null ? attachmentTypeCache = DTO.PlotOwnerShipChangeAttachmentType_X("SELECT * FROM tbPlotOwnerShipChangeAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault() : attachmentTypeCache : null; } }
		#endif

		#if REPEAT // built in PlotOwnerShipChangeAttachment.cs
		public static string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif

public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
return "EXEC " + SysDataSP +
"  NULL" + //@ModelFK int = NULL ,
"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
"," + (Utils.valNull(search)) + //@search nvarchar(MAX) = null ,
"," + pageNo.ToString(CultureInfo.InvariantCulture) + //@pageNo bigint = 1 ,
"," + pageSize.ToString(CultureInfo.InvariantCulture) //@pageSize bigint = 25 ,
;
}

public static string RowFirst(int id, string search = "")
{
return "EXEC " + SysDataSP +
"  NULL" + //@ModelFK int = NULL ,
"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
"," + (Utils.valNull(search)) + //@search nvarchar(MAX) = null ,
"," + id.ToString(CultureInfo.InvariantCulture); //@row_id int = null
 }

public static string RowLast(int id, string search = "")
{
return "EXEC " + SysDataSP +
"  NULL" + //@ModelFK int = NULL ,
"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
"," + (Utils.valNull(search)) + //@search nvarchar(MAX) = null ,
"," + id.ToString(CultureInfo.InvariantCulture); //@row_id int = null
 }

public static string RowPrevious(int id, string search = "")
{
return "EXEC " + SysDataSP +
"  NULL" + //@ModelFK int = NULL ,
"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
"," + (Utils.valNull(search)) + //@search nvarchar(MAX) = null ,
"," + id.ToString(CultureInfo.InvariantCulture); //@row_id int = null
 }

public static string RowNext(int id, string search = "")
{
return "EXEC " + SysDataSP +
"  NULL" + //@ModelFK int = NULL ,
"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
"," + (Utils.valNull(search)) + //@search nvarchar(MAX) = null ,
"," + id.ToString(CultureInfo.InvariantCulture); //@row_id int = null
 }
}

public partial class PlotOwnerShipChangeAttachment_Search
	{
		private string sysDataSP = "spPlotOwnerShipChangeAttachment";

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PlotOwnerShipChangeFK")]
		public int? PlotOwnerShipChangeFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PlotOwnerShipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PlotOwnerShipChangeFK")]
		public int? PlotOwnerShipChangeFK_2 { get; set; }
		[Display(Name = "Filename"),MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "Filename"),MaxLength(250)]
		public string Filename_2 { get; set; }
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public int? FileSize_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]

		public int? FileSize_2 { get; set; }
		[Display(Name = "MimeType"),MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "MimeType"),MaxLength(150)]
		public string MimeType_2 { get; set; }
		[Display(Name = "Notes"),MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name = "Notes"),MaxLength(50)]
		public string Notes_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

		#if REPEAT // built in PlotOwnerShipChangeAttachment_Search.cs
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif

		public string Search()
		{
			return "EXEC " + SysDataSP +
			"  NULL" + //@ModelFK int = NULL ,
			"," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + //@sysUserID int ,
			"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + //@sysSessionID nvarchar(50) ,
			"" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + "" +
			"" + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + "" +
			"" + (!PlotOwnerShipChangeFK_1.HasValue ? "" : ",@PlotOwnerShipChangeFK_1=" + Utils.valNull(PlotOwnerShipChangeFK_1.ToString(), true)) + "" +
			"" + (!PlotOwnerShipChangeFK_2.HasValue ? "" : ",@PlotOwnerShipChangeFK_2=" + Utils.valNull(PlotOwnerShipChangeFK_2.ToString(), true)) + "" +
			"" + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) + "" +
			"" + (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + "" +
			"" + (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + "" +
			"" + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) + "" +
			"" + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) + "" +
			"" + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + "" +
			"" + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
		}

}

}
