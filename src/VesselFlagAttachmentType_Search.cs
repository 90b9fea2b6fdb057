/*
 * Collects optional search criteria bound by MVC from a request and turns them into EXEC text for
 * the type search procedure, appending only the criteria that are not null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Excluding SysDataSP keeps request data from choosing the schema named in the EXEC text.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VesselFlagAttachmentType_Search {
		private string _SysDataSP = "dbo";
		public string SysDataSP {
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}

		public string Search() {
			return 
				"EXEC " + SysDataSP + ".spVesselFlagAttachmentType_Search " +
				"@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(VesselFlagAttachmentTypeName_1 == null ? "" : ",@VesselFlagAttachmentTypeName_1=" + Utils.valNull(VesselFlagAttachmentTypeName_1, false)) +
				(IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true))
			;
		}

		public int? EntryID_1 { get; set; }
		public string VesselFlagAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string VesselFlagAttachmentTypeName_2 { get; set; }
		public bool? IsRequired_2 { get; set; }
	}
}
