/*
 * Holds start and end criteria for searching case hearing attachments by key, hearing, file name,
 * size, MIME type, notes and attachment type, and turns them into Exec command text through
 * Search. Bind keeps SysDataSP out of model binding, so only code can name the procedure. The _2
 * fields mark upper bounds, and GenericCompare checks each numeric pair.
 */
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
	//// --------------------------------------------------------
	/// <summary>
	/// Search class for the Model
	/// </summary>
	//// --------------------------------------------------------
	//// CaseHearingAttachment Search Class
	//// ---------------------------------
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseHearingAttachment_Search    
    { 
		/// <summary>
		/// The digits-only pattern is matched against the value's text, so a negative number such
		/// as -5 fails validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }
        
        [Display(Name="CaseHearingFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CaseHearingFK_1 { get; set; }
        
        /// <summary>
        /// MaxLength(250) allows longer file names than the 150-character limit on MimeType and
        /// Notes.
        /// </summary>
        [Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
        
        [Display(Name="FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }
        
        [Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }
        
        
        [Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
        
        [Display(Name="AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
        
        /// <summary>
        /// Validation compares this value with EntryID_1 and is declared to fail when it is lower;
        /// CaseHearingFK, FileSize and AttachmentType are paired the same way.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
		public int? EntryID_2 { get; set; }
        
        [Display(Name="CaseHearingFK")]
		[GenericCompare(CompareToPropertyName = "CaseHearingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CaseHearingFK_2 { get; set; }
        
        /// <summary>
        /// Unlike the numeric end fields, the string end fields carry no GenericCompare check.
        /// </summary>
        [Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
        
        [Display(Name="FileSize")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2 { get; set; }
        
        [Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }
                
        [Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }
        
        [Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2 { get; set; }
        

		private string _SysDataSP = "";
		/// <summary>
		/// This field belongs to each instance, unlike the static SysDataSP on the entity class, so
		/// each search object needs its procedure name set before Search is called.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
        {
			// Appends ",Column>=value" for each filled start field and ",Column<=value" for each
			// filled numeric end field, in the fixed order EntryID, CaseHearingFK, Filename,
			// FileSize, MimeType, Notes, AttachmentType. Numbers go through valNull with true and
			// strings with false. Strings are tested only for null, so an empty string still adds
			// a pair. For example, CaseHearingFK_1 = 7 and FileSize_2 = 1024 add ,CaseHearingFK>=
			// built from "7" and ,FileSize<= built from "1024".
			return @"Exec " + SysDataSP + " @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
		(EntryID_1.HasValue ? ",EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + 
(EntryID_2.HasValue ? ",EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + 
(CaseHearingFK_1.HasValue ? ",CaseHearingFK>=" + ErpWeb.Services.MyCode.Utils.valNull(CaseHearingFK_1.ToString(),true) : "") + 
(CaseHearingFK_2.HasValue ? ",CaseHearingFK<=" + ErpWeb.Services.MyCode.Utils.valNull(CaseHearingFK_2.ToString(),true) : "") + 
(!(Filename_1 is null) ? ",Filename>=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1,false) : "") + 
(FileSize_1.HasValue ? ",FileSize>=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(),true) : "") + 
(FileSize_2.HasValue ? ",FileSize<=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(),true) : "") + 
(!(MimeType_1 is null) ? ",MimeType>=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1,false) : "") + 
(!(Notes_1 is null) ? ",Notes>=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false) : "") + 
(AttachmentType_1.HasValue ? ",AttachmentType>=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(),true) : "") + 
(AttachmentType_2.HasValue ? ",AttachmentType<=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(),true) : "");

		}
    }
}
