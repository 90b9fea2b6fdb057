using System.Linq;
using ErpWeb.Services.MyCode;
	
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models{
	[Table("tbVesselFlagAttachment",Schema="dbo")]
	public partial class VesselFlagAttachment
	{
				[Key]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		#region Foreign Keys

				[ForeignKey("VesselFlagVesselFlagFK")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="Vessel Flag")]
		[Required]
		public int VesselFlagFK { get; set; }

		#endregion

		public static string SysDataSP { private get; set; } = "prSelVesselFlagAttachment";
		
		[DataTypeAttribute(DataType.MultilineText)]
		[Display(Name="Filename")]
		[MaxLength(250)]
		[Required]
		public string Filename { get; set; }

		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="File Size")]
		public int? FileSize { get; set; }

		[Display(Name="Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="Attachment Type")]
		public int? AttachmentType { get; set; }

		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name="Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name="Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name="Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput()]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }

		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string Base64Data { get; set; }


		#region Reference Properties

				#if REPEAT // built in VesselFlagAttachment.cs
				[InverseProperty("VesselFlagAttachmentVesselFlagFKs")]
		[ForeignKey("VesselFlagFK")]
		public virtual VesselFlag VesselFlagVesselFlagFK {
		get {return this.VesselFlagFK < 1 ? null : _VesselFlagVesselFlagFK ?? (_VesselFlagVesselFlagFK = DTO.VesselFlag_X("" + this.VesselFlagFK).FirstOrDefault());}
		}
				#endif
		VesselFlag _VesselFlagVesselFlagFK;
						#if REPEAT // built in VesselFlagAttachment.cs
						[InverseProperty("VesselFlagAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual VesselFlagAttachmentType VesselFlagAttachmentTypeAttachmentType {
		get {return this.AttachmentType == null ? null : _VesselFlagAttachmentTypeAttachmentType ?? (_VesselFlagAttachmentTypeAttachmentType = DTO.VesselFlagAttachmentType_X("" + this.AttachmentType).FirstOrDefault());}
		}
						#endif
		VesselFlagAttachmentType _VesselFlagAttachmentTypeAttachmentType;
		#endregion

		public string _ModelName {
		get {return "VesselFlagAttachment";}
		}

		public string _TableName {
		get {return "tbVesselFlagAttachment";}
		}

		public string _SelectSQL {
		get {return "";}
		}

		#if REPEAT // built in VesselFlagAttachment.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
		}
		#endif

		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("&", "").Replace("\"", "%22").Replace("'", "%27").Replace("\'", "%27");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			    return "&" +
					(this.EntryID < 1?"":"pEntryID=" + this.EntryID + "&") +
					(this.VesselFlagFK < 1?"":!withParents ?"pVesselFlagFK=" + this.VesselFlagFK + "&":"pVesselFlagVesselFlagFK=" + this.VesselFlagVesselFlagFK.ToStringUrlParameters(withParents) + "&") +
					(string.IsNullOrEmpty(this.Filename)?"":"pFilename=" + this.Filename + "&") +
					(this.FileSize == null?"":"pFileSize=" + this.FileSize + "&") +
					(string.IsNullOrEmpty(this.MimeType)?"":"pMimeType=" + this.MimeType + "&") +
					(string.IsNullOrEmpty(this.Notes)?"":"pNotes=" + this.Notes + "&") +
					(this.AttachmentType == null?"":!withParents ?"pAttachmentType=" + this.AttachmentType + "&":"pVesselFlagAttachmentTypeAttachmentType=" + this.VesselFlagAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") +
					(this.CreatedBy == null?"":"pCreatedBy=" + this.CreatedBy + "&") +
					(this.CreatedOn == null?"":"pCreatedOn=" + this.CreatedOn + "&") +
					(this.UpdatedBy == null?"":"pUpdatedBy=" + this.UpdatedBy + "&") +
					(this.UpdatedOn == null?"":"pUpdatedOn=" + this.UpdatedOn + "&") +
					"pIsDeleted=" + this.IsDeleted + "&" +
					"pSysRowVersion=" + this.SysRowVersion + "&" +
					(string.IsNullOrEmpty(this.SysRef)?"":"pSysRef=" + this.SysRef + "&") +
					"";
		}

		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
				return "EXEC " + SysDataSP + " @pMode = 'G'" +
				", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
				", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
				", @pSearch = " + Utils.valNull(search) + 
				", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				", @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";		
		}
		
		public static string RowFirst(int id, string search = "") {
	      return "EXEC " + SysDataSP + " @pMode='F'" +
	      ", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
	      ", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
	      ", @pSearch = " + Utils.valNull(search) + 
	      ", @pRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)	;      
		}
		
		public static string RowLast(int id, string search = "") {
	      return "EXEC " + SysDataSP + ""
	      + " @pMode = 'L'" 
	      +", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
	      + ", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
	      + ", @pSearch = " + Utils.valNull(search) 
	      +", @pRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);	      
		}
		
		public static string RowPrevious(int id, string search = "") {
	      return "EXEC " + SysDataSP + ""
	      +" @pMode = 'R'" 
	      + ", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
	      + ", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
	      + ", @pSearch = " + Utils.valNull(search) 
	      +", @pRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);	      
		}
		
		public static string RowNext(int id , string search = "") {
	      return "EXEC " + SysDataSP + ""
	      +" @pMode='N'" 
	      + ", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
	      + ", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
	      + ", @pSearch = " + Utils.valNull(search)
	      +", @pRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);	      
		}
    }	
}

/// ----------------------------- ---------------------------
///	End of Class
/// --------------------------  ---------------------------
