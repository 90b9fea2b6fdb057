using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CorporateAttachment_Search
    {
        #if REPEAT // built in CorporateAttachment.Mapped.cs
        string SysDataSP = "RBg2PG3H86g";
        #endif

        //constructor - to set or initialize
        public CorporateAttachment_Search()
        {
        }

        public string Search()
        {
            return "Select " + SysDataSP
                + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") +"', "
                + "@SessionidINT=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                + (this.EntryID_1 == null ? "" : ", @EntryID_1INT=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)+"")
                + (this.EntryID_2 == null ? "" : ", @EntryID_2INT=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)+"")
                                            + (this.CorporateFK_1 == null ? "" : ", @CorporateFK_1INT=" + MyCode.Utils.valNull(this.CorporateFK_1.ToString(), true) + "")
                                            + (this.CorporateFK_2 == null ? "" : ", @CorporateFK_2INT=" + MyCode.Utils.valNull(this.CorporateFK_2.ToString(), true) + "")
                                            + (this.Filename_1 == null ? "" : ", @Filename_1STR=N" + MyCode.Utils.valNull(this.Filename_1, false))
                                            + (this.FileSize_1 == null ? "" : ", @FileSize_1INT=" + MyCode.Utils.valNull(this.FileSize_1.ToString(), true) + "")
                                            + (this.FileSize_2 == null ? "" : ", @FileSize_2INT=" + MyCode.Utils.valNull(this.FileSize_2.ToString(), true) + "")
                                            + (this.MimeType_1 == null ? "" : ", @MimeType_1STR=N" + MyCode.Utils.valNull(this.MimeType_1, false))
                                            + (this.Notes_1 == null ? "" : ", @Notes_1STR=N" + MyCode.Utils.valNull(this.Notes_1, false))
                                            + (this.AttachmentType_1 == null ? "" : ", @AttachmentType_1INT=" + MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) + "")
                                            + (this.AttachmentType_2 == null ? "" : ", @AttachmentType_2INT=" + MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true) + "");
        }

    }
}
