/*
 * Holds criteria for searching case hearing attachment types and turns the filled ones into Exec
 * command text through Search. Bind keeps SysDataSP out of MVC model binding, so only code can
 * name the procedure.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
	//// --------------------------------------------------------
	/// <summary>
	/// Search class for the Model
	/// </summary>
	//// --------------------------------------------------------
	//// CaseHearingAttachmentType Search Class
	//// ---------------------------------
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseHearingAttachmentType_Search    
    { 
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
		public int? EntryID_1 { get; set; }
        
        
        [Display(Name="CaseHearingAttachmentTypeName")]
		[MaxLength(150)]
		public string CaseHearingAttachmentTypeName_1 { get; set; }
        
        [Display(Name="IsRequired")]
		public Boolean? IsRequired_1 { get; set; }
        
        /// <summary>
        /// GenericCompare is declared to reject an end EntryID lower than EntryID_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
        
        [MaxLength(150)]
        [Display(Name="CaseHearingAttachmentTypeName")]
		public string CaseHearingAttachmentTypeName_2 { get; set; }
        
        
        [Display(Name="IsRequired")]
		public Boolean? IsRequired_2 { get; set; }
        

		private string _SysDataSP = "";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
        {
			// Each filled criterion appends ",Column>=value", or <= for EntryID_2; numbers and the
			// Boolean go through valNull with true, the name with false, and the session id goes
			// in as @Opcode without SingleQuotesExceptNull. An empty name is not null and still
			// adds a pair. For example, EntryID_1 3 and IsRequired_1 true add ,EntryID>= and
			// ,IsRequired>= parts built from "3" and "True".
			return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
		(EntryID_1.HasValue ? ",EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + 
(EntryID_2.HasValue ? ",EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + 
(!(CaseHearingAttachmentTypeName_1 is null) ? ",CaseHearingAttachmentTypeName>=" + ErpWeb.Services.MyCode.Utils.valNull(CaseHearingAttachmentTypeName_1,false) : "") + 
(IsRequired_1.HasValue ? ",IsRequired>=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(),true) : "");

		}
    }
}
