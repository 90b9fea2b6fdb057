using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class AffidavitAttachment_Search
    {
        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        public int? EntryID_1{ get; set; }
        public int? AffidavitFK_1{ get; set; }
        public string Filename_1{ get; set; }
        public int? FileSize_1{ get; set; }
        public string MimeType_1{ get; set; }
        public string Notes_1{ get; set; }
        public int? AttachmentType_1{ get; set; }
        public int? EntryID_2{ get; set; }
        public int? AffidavitFK_2{ get; set; }
        public string Filename_2{ get; set; }
        public int? FileSize_2{ get; set; }
        public string MimeType_2{ get; set; }
        public string Notes_2{ get; set; }
        public int? AttachmentType_2{ get; set; }
        #endif
        
        private string O = "[tbAffidavitAttachment]";


        
        #if REPEAT // built in AffidavitAttachment.Mapped.cs
        public string SysDataSP  {private get { return QuoteIdentifier(O); } set { O = value;} }
        #endif

        private static string QuoteIdentifier(string name)
        {
            if (name == null) return "";
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            return "[" + name.Replace("]", "]]") + "]";
        }

        
        public string Search()
        {
            return "EXEC ERP_Data..[App_generatedData_Search] " + SysDataSP + ","
                
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (AffidavitFK_1 == null ? "" : ", @AffidavitFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitFK_1.ToString(), true))
                + (AffidavitFK_2 == null ? "" : ", @AffidavitFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1))
                + (FileSize_1 == null ? "" : ", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))

                ;
        }

    }

}
