using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BillDeliveryAttachment_Search
    {

        //Fields
        private int? _EntryID_1;
        private int? _EntryID_2;
        private int? _BillDeliveryFK_1;
        private int? _BillDeliveryFK_2;
        private string _Filename_1;
        private string _Filename_2;
        private int? _FileSize_1;
        private int? _FileSize_2;
        private string _MimeType_1;
        private string _MimeType_2;
        private string _Notes_1;
        private string _Notes_2;
        private int? _AttachmentType_1;
        private int? _AttachmentType_2;
        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        private string _SysDataSP;
        #endif

        public BillDeliveryAttachment_Search()
        {
        }

        public string Search()
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                (EntryID_1 == null ? "" :  ", @EntryID_From=" +Utils.valNull(EntryID_1.ToString(), isNumeric: true))  
                + (EntryID_2 == null ? "" : ", @EntryID_To=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true))  
                + (BillDeliveryFK_1 == null ? "" : ", @BillDeliveryFKbetweenFrom=" + Utils.valNull(BillDeliveryFK_1.ToString(), isNumeric: true))  
                + (BillDeliveryFK_2 == null ? "" : ", @BillDeliveryFKbetweenTo=" + Utils.valNull(BillDeliveryFK_2.ToString(), isNumeric: true))  
                + (Filename_1 == null ? "" : ", @Filename=" + Utils.valNull(Filename_1))  
                + (FileSize_1 == null ? "" : ", @FileSizeFrom=" + Utils.valNull(FileSize_1.ToString(), isNumeric: true))  
                + (FileSize_2 == null ? "" : ", @FileSizeTo=" + Utils.valNull(FileSize_2.ToString(), isNumeric: true))  
                + (MimeType_1 == null ? "" : ", @MimeType=" + Utils.valNull(MimeType_1))  
                + (Notes_1 == null ? "" : ", @Notes=" + Utils.valNull(Notes_1))  
                + (AttachmentType_1 == null ? "" : ", @AttachmentTypeFrom=" + Utils.valNull(AttachmentType_1.ToString(), isNumeric: true))  
                + (AttachmentType_2 == null ? "" : ", @AttachmentTypeTo=" + Utils.valNull(AttachmentType_2.ToString(), isNumeric: true))  
                + ""
                + "";
        }
    }
}
