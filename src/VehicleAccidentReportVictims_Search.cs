/*
 * Turns the fields of a vehicle accident victim search into a text command that executes the
 * stored procedure named by SysDataSP. The current user and session ID from session state always
 * lead the parameter list. Each ID filter and the notes filter are added only when set. SysDataSP
 * is excluded from MVC model binding, so request data cannot set it.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleAccidentReportVictims_Search
    {
		string SP = "spVehicleAccidentReportVictims_Ajax";

		public VehicleAccidentReportVictims_Search()
		{
		}

		public string Search() {
		// Each optional piece carries its own leading comma, so any subset joins correctly; with
		// only EntryID_1 set to 5, the text ends in ", @EntryID_1=" plus valNull's rendering of
		// "5".
		return "EXEC " + SysDataSP +
			" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
			(this.EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
			(this.EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
			(this.VehicleAccidentReportFK_1.HasValue ? ", @VehicleAccidentReportFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleAccidentReportFK_1.ToString(), true) : "") +
			(this.VehicleAccidentReportFK_2.HasValue ? ", @VehicleAccidentReportFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleAccidentReportFK_2.ToString(), true) : "") +
			(this.NoncorporateFK_1.HasValue ? ", @NoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "") +
			(this.NoncorporateFK_2.HasValue ? ", @NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "") +
			(Notes_1 == null ? "" : ", @Notes=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
		}
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public int? EntryID_1 { get; set; }
	public int? EntryID_2 { get; set; }
	public int? NoncorporateFK_1 { get; set; }
	public int? NoncorporateFK_2 { get; set; }
	public string Notes_1 { get; set; }
	public int? VehicleAccidentReportFK_1 { get; set; }
	public int? VehicleAccidentReportFK_2 { get; set; }
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public string SysDataSP { get; set; }
}
}
