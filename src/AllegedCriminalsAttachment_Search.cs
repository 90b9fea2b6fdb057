using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AllegedCriminalsAttachment_Search
	{
		private string _SysDataSP = "Sys";
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		#if REPEAT // built in Others.cs
		public int? EntryID_1 { private get; set; } = null;
		public int? AllegedCriminalsFK_1 { private get; set; } = null;
		public string Filename_1 { private get; set; } = null;
		public int? FileSize_1 { private get; set; } = null;
		public string MimeType_1 { private get; set; } = null;
		public string Notes_1 { private get; set; } = null;
		public int? AttachmentType_1 { private get; set; } = null;
		public int? EntryID_2 { private get; set; } = null;
		public int? AllegedCriminalsFK_2 { private get; set; } = null;
		public string Filename_2 { private get; set; } = null;
		public int? FileSize_2 { private get; set; } = null;
		public string MimeType_2 { private get; set; } = null;
		public string Notes_2 { private get; set; } = null;
		public int? AttachmentType_2 { private get; set; } = null;
		#endif

		public string Search()
		{
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			(EntryID_1 == null ? "" : ", @EntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(AllegedCriminalsFK_1 == null ? "" : ", @AllegedCriminalsFK_1 = " + MyCode.Utils.valNull(AllegedCriminalsFK_1.ToString(), true)) +
			(AllegedCriminalsFK_2 == null ? "" : ", @AllegedCriminalsFK_2 = " + MyCode.Utils.valNull(AllegedCriminalsFK_2.ToString(), true)) +
			(Filename_1 == null ? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1, false)) +
			(FileSize_1 == null ? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
			(FileSize_2 == null ? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
			(MimeType_1 == null ? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false)) +
			(Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false)) +
			(AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
			(AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
			"";
		}
	}
}
