namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DirectLoanRequestAttachment_Search
    {
        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        private string _SysDataSP = "sp_Main";
        #endif

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public DirectLoanRequestAttachment_Search()
        {
            
        }

        #if REPEAT // built in DirectLoanRequestAttachment.Mapped.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'select'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                    (EntryID_1==null ? "" : ",@EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(), true) ) +
                                                    (EntryID_2==null ? "" : ",@EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(), true) ) +
                                                    (DirectLoanRequestFK_1==null ? "" : ",@DirectLoanRequestFK_1="+MyCode.Utils.valNull(DirectLoanRequestFK_1.ToString(), true) ) +
                                                    (DirectLoanRequestFK_2==null ? "" : ",@DirectLoanRequestFK_2="+MyCode.Utils.valNull(DirectLoanRequestFK_2.ToString(), true) ) +
                                                    (Filename_1==null ? "" : ",@Filename_1="+MyCode.Utils.valNull(Filename_1, false) ) +
                                                    (FileSize_1==null ? "" : ",@FileSize_1="+MyCode.Utils.valNull(FileSize_1.ToString(), true) ) +
                                                    (FileSize_2==null ? "" : ",@FileSize_2="+MyCode.Utils.valNull(FileSize_2.ToString(), true) ) +
                                                    (MimeType_1==null ? "" : ",@MimeType_1="+MyCode.Utils.valNull(MimeType_1, false) ) +
                                                    (Notes_1==null ? "" : ",@Notes_1="+MyCode.Utils.valNull(Notes_1, false) ) +
                                                    (AttachmentType_1==null ? "" : ",@AttachmentType_1="+MyCode.Utils.valNull(AttachmentType_1.ToString(), true) ) +
                                                    (AttachmentType_2==null ? "" : ",@AttachmentType_2="+MyCode.Utils.valNull(AttachmentType_2.ToString(), true) );
        }
        #endif

    }
}
