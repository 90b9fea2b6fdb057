/*
 * Builds an exec command for the procedure in LicenseApplicationAddress.SysDataSP from optional
 * filter values, using the same session-tagged prefix as that class's builders.
 */
using System.Web;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;
	// ---------------------------------------------------------------------------------------
	public class LicenseApplicationAddress_Search
	{
		// ---------------------------------------------------------------------------------------
		public string Search()
		{
			// Each criterion adds its comma and parameter only when it has a value, so any subset
			// keeps the list well formed, and with none set only @GuidID and @ServiceID are sent.
			// Values pass through ToString first, so booleans arrive as True or False; with only
			// EntryID_1 set to 5, the tail is ,@EntryID_1= followed by the result of valNull("5").
			string s = "exec " + ErpWeb.Services.Models.LicenseApplicationAddress.SysDataSP +
			" @GuidID='" 			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" 		+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +

			(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) +
			(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) +
			(!LicenseApplicationFK_1.HasValue ? "" : ",@LicenseApplicationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LicenseApplicationFK_1.ToString())) +
			(!LicenseApplicationFK_2.HasValue ? "" : ",@LicenseApplicationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LicenseApplicationFK_2.ToString())) +
			(!AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString())) +
			(!AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString())) +
			(!IsActive_1.HasValue ? "" : ",@IsActive_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsActive_1.ToString())) +
			(!StaffCount_1.HasValue ? "" : ",@StaffCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(StaffCount_1.ToString())) +
			(!StaffCount_2.HasValue ? "" : ",@StaffCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(StaffCount_2.ToString())) +
			"";
			return s;
		}
		// ---------------------------------------------------------------------------------------
		private int? EntryID_1 { get; set; }
		private int? EntryID_2 { get; set; }
		private int? LicenseApplicationFK_1 { get; set; }
		private int? LicenseApplicationFK_2 { get; set; }
		private int? AddressLocationFK_1 { get; set; }
		private int? AddressLocationFK_2 { get; set; }
		private bool? IsActive_1 { get; set; }
		private bool? IsActive_2 { get; set; }
		private int? StaffCount_1 { get; set; }
		private int? StaffCount_2 { get; set; }
	}
	// ---------------------------------------------------------------------------------------
}
