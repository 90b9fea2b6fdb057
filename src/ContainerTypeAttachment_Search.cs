using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ContainerTypeAttachment_Search
    {

		#if REPEAT // built in ContainerTypeAttachment.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? ContainerTypeFK_1 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ContainerTypeFK_2 { get; set; }
		public string Filename_2 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_2 { get; set; }
		public string Notes_2 { get; set; }
		public int? AttachmentType_2 { get; set; }
		#endif

        private string _SelectSQL = "exec @SQLToRun=@SelectSQL, @wc='tbContainerTypeAttachment_Select'";

        #if REPEAT // built in ContainerTypeAttachment.Mapped.cs
        public string Search()
        {
            string search = "";

			search = "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
			search += (!EntryID_1.HasValue ? "" : " and tb.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true));
			search += (!EntryID_2.HasValue ? "" : " and tb.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true));
			search += (!ContainerTypeFK_1.HasValue ? "" : " and tb.ContainerTypeFK >= " + Utils.valNull(ContainerTypeFK_1.ToString(), true));
			search += (!ContainerTypeFK_2.HasValue ? "" : " and tb.ContainerTypeFK <= " + Utils.valNull(ContainerTypeFK_2.ToString(), true));
			search += (Filename_1 == null ? "" : " and tb.Filename like " + Utils.valNull(Filename_1, false));
			search += (!FileSize_1.HasValue ? "" : " and tb.FileSize >= " + Utils.valNull(FileSize_1.ToString(), true));
			search += (!FileSize_2.HasValue ? "" : " and tb.FileSize <= " + Utils.valNull(FileSize_2.ToString(), true));
			search += (MimeType_1 == null ? "" : " and tb.MimeType like " + Utils.valNull(MimeType_1, false));
			search += (Notes_1 == null ? "" : " and tb.Notes like " + Utils.valNull(Notes_1, false));
			search += (!AttachmentType_1.HasValue ? "" : " and tb.AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true));
			search += (!AttachmentType_2.HasValue ? "" : " and tb.AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true));

			return search;
        }
        #endif
    }
}
