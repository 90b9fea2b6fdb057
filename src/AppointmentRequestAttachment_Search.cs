using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
	public partial class AppointmentRequestAttachment_Search {
		#region SearchFields

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? AppointmentRequestFK_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? AppointmentRequestFK_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Filename_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Filename_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? FileSize_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? FileSize_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string MimeType_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string MimeType_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? AttachmentType_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public int? AttachmentType_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Notes_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Notes_2 { get; set; }
		#endif
		#endregion SearchFields

		#if REPEAT // built in AppointmentRequestAttachment.cs
		private string _SysDataSP = "symSearch";
		#endif

        public AppointmentRequestAttachment_Search() { }

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		private static string QuoteProcName(string name) {
			if (string.IsNullOrEmpty(name)) return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}

		#if REPEAT // built in AppointmentRequestAttachment.cs
		public string Search() {
			return
"Exec " + QuoteProcName(SysDataSP) + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
(EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(AppointmentRequestFK_1 == null ? "" : ", @AppointmentRequestFK_1=" + MyCode.Utils.valNull(AppointmentRequestFK_1.ToString(), true)) +
(AppointmentRequestFK_2 == null ? "" : ", @AppointmentRequestFK_2=" + MyCode.Utils.valNull(AppointmentRequestFK_2.ToString(), true)) +
(Filename_1 == null ? "" : ", @Filename_1=" + MyCode.Utils.valNull(Filename_1, false)) +
(FileSize_1 == null ? "" : ", @FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
(FileSize_2 == null ? "" : ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
(MimeType_1 == null ? "" : ", @MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false)) +
(AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
(AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
(Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false));
		}
		#endif
	}
}
