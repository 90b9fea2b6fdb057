/*
 * Holds search criteria for attachment records as optional start (_1) and end (_2) values,
 * validated by attributes during model binding, and turns them into a stored procedure call
 * string. Search builds an Exec statement naming SysDataSP and adds the user and session
 * identifiers read from session. It then appends one named parameter for each criterion that holds
 * a value. The Bind attribute keeps SysDataSP out of model binding, so request data does not set
 * the procedure name.
 */
using System.ComponentModel.DataAnnotations;



namespace ErpWeb.Services.Models {
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class EmployeePreviousWorkHistoryAttachment_Search {
		/// <summary>
		/// On a nullable int this digits-only pattern also rejects negatives, so -3 fails
		/// validation while 42 passes.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
	public int? EntryID_1 { get; set; }
		[Display(Name="EmployeePreviousWorkHistoryFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EmployeePreviousWorkHistoryFK_1 { get; set; }
		/// <summary>
		/// Text criteria are limited by length only, 250 characters here and 150 for MimeType and
		/// Notes.
		/// </summary>
		[MaxLength(250)]
		[Display(Name="Filename")]
	public string Filename_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="FileSize")]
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
		/// End of the EntryID range, checked against EntryID_1: a start of 10 with an end of 5
		/// gives the "greater than or equal" error.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EmployeePreviousWorkHistoryFK")]
		[GenericCompare(CompareToPropertyName = "EmployeePreviousWorkHistoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? EmployeePreviousWorkHistoryFK_2 { get; set; }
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
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? AttachmentType_2 { get; set; }

	    /// <summary>
	    /// The getter is private, so only Search reads the name, while outside code may still
	    /// assign a different procedure.
	    /// </summary>
	    public string SysDataSP { private get; set; } = "sp_Search_EmployeePreviousWorkHistoryAttachment";

		/// <summary>
		/// Text criteria are tested against null rather than for emptiness, so an empty string is
		/// still sent as a parameter.
		/// </summary>
		public string Search() {
			// Session values fall back to "0" when missing, numeric criteria go through valNull
			// with true and text with false, and unset criteria are left out. With only EntryID_1
			// = 5 and no session, the result is "Exec
			// sp_Search_EmployeePreviousWorkHistoryAttachment @UserEntryID=0,
			// @SessionID=0,@EntryID_1=" followed by valNull's output for "5".
			return @"Exec "
				+SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+(EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+(EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+(EmployeePreviousWorkHistoryFK_1.HasValue ? ",@EmployeePreviousWorkHistoryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeePreviousWorkHistoryFK_1.ToString(), true) : "")
				+(EmployeePreviousWorkHistoryFK_2.HasValue ? ",@EmployeePreviousWorkHistoryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeePreviousWorkHistoryFK_2.ToString(), true) : "")
				+(Filename_1 != null ? ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")
				+(FileSize_1.HasValue ? ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
				+(FileSize_2.HasValue ? ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
				+(MimeType_1 != null ? ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")
				+(Notes_1 != null ? ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
				+(AttachmentType_1.HasValue ? ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
				+(AttachmentType_2.HasValue ? ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")
				;
		}
}
}
