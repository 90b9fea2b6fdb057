using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class FormqAttachment_Search
    {

        

        private string _SysDataSP = "[admp].[Entry_X]";
        #if REPEAT // built in FormqAttachment_Search.Criteria.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search() {



            return "exec " + SysDataSP
                + " @Mode='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (FormqFK_1 == null ? "" : ",@FormqFK_1=" + Utils.valNull(FormqFK_1.ToString(), true))
                + (FormqFK_2 == null ? "" : ",@FormqFK_2=" + Utils.valNull(FormqFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1))
                + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
                + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1))
                + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1))
                + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
                + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))

            ;

        }
    }
}
