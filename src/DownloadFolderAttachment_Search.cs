using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //  ================================================
    //  Create Date : 20.07.2021
    //  Description : Used on Search and Select
    //  ================================================
    public partial class DownloadFolderAttachment_Search
    {
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public int? EntryID_1 { get; set; }
        public int? DownloadFolderFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        #endif
        public string Description_1 { get; set; }
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public int? EntryID_2 { get; set; }
        public int? DownloadFolderFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        public string Description_2 { get; set; }

        private string sysDataSP = global::A.OTWB.B(382634);

        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : DownloadFolderAttachment_Search
        //  ================================================
        public DownloadFolderAttachment_Search()
        {
        }

        //  ================================================
        //  Create Date : 20.07.2021
        //  Description : Search All
        //  ================================================
        #if REPEAT // built in DownloadFolderAttachmentModels.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), bNum: true) : "") + (EntryID_2.HasValue ? global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), bNum: true) : "") + (DownloadFolderFK_1.HasValue ? global::A.OTWB.B(382695) + Utils.valNull(DownloadFolderFK_1.ToString(), bNum: true) : "") + (DownloadFolderFK_2.HasValue ? global::A.OTWB.B(382744) + Utils.valNull(DownloadFolderFK_2.ToString(), bNum: true) : "") + ((object)Filename_1 == null ? "" : global::A.OTWB.B(24225) + Utils.valNull(Filename_1)) + (FileSize_1.HasValue ? global::A.OTWB.B(24258) + Utils.valNull(FileSize_1.ToString(), bNum: true) : "") + (FileSize_2.HasValue ? global::A.OTWB.B(24291) + Utils.valNull(FileSize_2.ToString(), bNum: true) : "") + ((object)MimeType_1 == null ? "" : global::A.OTWB.B(24324) + Utils.valNull(MimeType_1)) + (AttachmentType_1.HasValue ? global::A.OTWB.B(24357) + Utils.valNull(AttachmentType_1.ToString(), bNum: true) : "") + (AttachmentType_2.HasValue ? global::A.OTWB.B(24402) + Utils.valNull(AttachmentType_2.ToString(), bNum: true) : "");
        }
        #endif
    }
}
