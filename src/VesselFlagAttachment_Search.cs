using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VesselFlagAttachment_Search {
		private string _SysDataSP;
		
		public string SysDataSP {
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}

		public string Search() {
			return 
				"EXEC " + SysDataSP + ".spVesselFlagAttachment_Search " +
				"@UserEntry=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(VesselFlagFK_1 == null ? "" : ",@VesselFlagFK_1=" + Utils.valNull(VesselFlagFK_1.ToString(), true)) +
				(VesselFlagFK_2 == null ? "" : ",@VesselFlagFK_2=" + Utils.valNull(VesselFlagFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) +
				(FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
				(FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) +
				(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
				(AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
				(AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
			;
		}

		#if REPEAT // built in Data.VesselFlagAttachment_Search.cs
		public int? EntryID_1 { get; set; }
		public int? VesselFlagFK_1 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VesselFlagFK_2 { get; set; }
		public string Filename_2 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_2 { get; set; }
		public string Notes_2 { get; set; }
		public int? AttachmentType_2 { get; set; }
		#endif
	}
}
