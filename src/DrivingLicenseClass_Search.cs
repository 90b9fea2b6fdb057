/*
 * Builds the text of a stored-procedure call that searches driving licence classes, taking the
 * user and session identifiers from the session and adding one named argument for each filter
 * property that is set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DrivingLicenseClass_Search
	{
		public DrivingLicenseClass_Search() {}

		/// <summary>
		/// Instance-level procedure name; the Bind exclusion on the class keeps MVC model binding
		/// from setting it from request data, so only code can point Search at another procedure.
		/// </summary>
		private string _SysDataSP = "ErpWeb.sp_050_DrivingLicenseClass_Search";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			return
				"exec " + SysDataSP + " " +
					"&EntryCode=" + 
						Utils.GetSessionValue(Sessions.UserEntryID) +
					",&SessionID=" + 
						Utils.GetSessionValue(Sessions.SessionID) +
					(EntryID_1.HasValue ?
						",&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
					(EntryID_2.HasValue ?
						",&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
					(DrivingLicenseClassName_1 != null ?
						",&DrivingLicenseClassName_1=" + Utils.valNull(DrivingLicenseClassName_1, false) : "") +
					(CodeName_1 != null ?
						",&CodeName_1=" + Utils.valNull(CodeName_1, false) : "");
		}
		public string CodeName_1 { get; set; }
		public string DrivingLicenseClassName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
	}
}
