using ErpWeb.Services.MyCode;
	
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models{
	public partial class VesselFlagAttachment_Search
	{
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="VesselFlagFK")]
		public int? VesselFlagFK_1 { get; set; }
		
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="FileSize")]
		public int? FileSize_1 { get; set; }
		
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="AttachmentType")]
		public int? AttachmentType_1 { get; set; }
		
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="VesselFlagFK")]
		[GenericCompare(CompareToPropertyName = "VesselFlagFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VesselFlagFK_2 { get; set; }
		
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }
		
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }
		
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }

		#if REPEAT // built in VesselFlagAttachment_Search.cs
		public string SysDataSP { private get; set; } = "prSelVesselFlagAttachment";
		#endif

		#if REPEAT // built in VesselFlagAttachment_Search.cs
		public string Search() {
			return "EXEC " + SysDataSP + " @pMode = 'G'" +
				", @pUserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
				", @pUserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
						(EntryID_1 == null?"":", @pEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null?"":", @pEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
						(VesselFlagFK_1 == null?"":", @pVesselFlagFK_1=" + Utils.valNull(VesselFlagFK_1.ToString(), true)) +
						(VesselFlagFK_2 == null?"":", @pVesselFlagFK_2=" + Utils.valNull(VesselFlagFK_2.ToString(), true)) +
						(Filename_1 == null?"":", @pFilename_1=" + Utils.valNull(Filename_1, false)) +
						(FileSize_1 == null?"":", @pFileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
						(FileSize_2 == null?"":", @pFileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
						(MimeType_1 == null?"":", @pMimeType_1=" + Utils.valNull(MimeType_1, false)) +
						(Notes_1 == null?"":", @pNotes_1=" + Utils.valNull(Notes_1, false)) +
						(AttachmentType_1 == null?"":", @pAttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
						(AttachmentType_2 == null?"":", @pAttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
				"";
		}
		#endif
	}
	
}


/// ------------------------------ ---------------------------
///	End of Class
/// --------------------------  ---------------------------
