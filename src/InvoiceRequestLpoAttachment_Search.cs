using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models 
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestLpoAttachment_Search
    {
        private string P_SysDataSP = Properties.Settings.Default.SysDataSP;
        public InvoiceRequestLpoAttachment_Search()
        { }
        public string SysDataSP
        {
            private get { return P_SysDataSP; }
            set { P_SysDataSP = value; }
        }
        //-EntryID
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "EntryID\n", Description = "EntryID 1)", Prompt = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EntryID\n", Description = "EntryID 2)", Prompt = "EntryID")]
        public int? EntryID_2 { get; set; }
        #endif
        //-InvoiceRequestLpoFK
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "InvoiceRequestLpoFK\n", Description = "InvoiceRequestLpoFK 1)", Prompt = "InvoiceRequestLpoFK")]
        public int? InvoiceRequestLpoFK_1 { get; set; }
        [Display(Name = "InvoiceRequestLpoFK\n", Description = "InvoiceRequestLpoFK 2)", Prompt = "InvoiceRequestLpoFK")]
        public int? InvoiceRequestLpoFK_2 { get; set; }
        #endif
        //-Filename
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "Filename\n", Description = "Filename )", Prompt = "Filename")]
        public string Filename_1 { get; set; }
        #endif
        //-FileSize
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "FileSize\n", Description = "FileSize 1)", Prompt = "FileSize")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "FileSize\n", Description = "FileSize 2)", Prompt = "FileSize")]
        public int? FileSize_2 { get; set; }
        #endif
        //-MimeType
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "MimeType\n", Description = "MimeType )", Prompt = "MimeType")]
        public string MimeType_1 { get; set; }
        #endif
        //-Notes
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "Notes\n", Description = "Notes )", Prompt = "Notes")]
        public string Notes_1 { get; set; }
        #endif
        //-AttachmentType
        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        [Display(Name = "AttachmentType\n", Description = "AttachmentType 1)", Prompt = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "AttachmentType\n", Description = "AttachmentType 2)", Prompt = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in InvoiceRequestLpoAttachment_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (!EntryID_1.HasValue ? "" : " EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : " EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!InvoiceRequestLpoFK_1.HasValue ? "" : " InvoiceRequestLpoFK>=" + Utils.valNull(InvoiceRequestLpoFK_1.ToString(), true))
                + (!InvoiceRequestLpoFK_2.HasValue ? "" : " InvoiceRequestLpoFK<=" + Utils.valNull(InvoiceRequestLpoFK_2.ToString(), true))
                + (Filename_1 == null ? "" : " Filename Like " + Utils.valNull(Filename_1, false))
                + (!FileSize_1.HasValue ? "" : " FileSize>=" + Utils.valNull(FileSize_1.ToString(), true))
                + (!FileSize_2.HasValue ? "" : " FileSize<=" + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : " MimeType Like " + Utils.valNull(MimeType_1, false))
                + (Notes_1 == null ? "" : " Notes Like " + Utils.valNull(Notes_1, false))
                + (!AttachmentType_1.HasValue ? "" : " AttachmentType>=" + Utils.valNull(AttachmentType_1.ToString(), true))
                + (!AttachmentType_2.HasValue ? "" : " AttachmentType<=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
