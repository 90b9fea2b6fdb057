/*
 * Builds the text of a T-SQL EXECUTE statement that runs the procedure named in SysDataSP, with
 * named parameters taken from the session and from whichever attachment search filters are set.
 * The Bind attribute keeps MVC model binding from filling SysDataSP from request data, so it stays
 * "SYS_DataTSQL_ERP" unless code assigns it.
 */
namespace ErpWeb.Services.Models
{
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelAttachment_Search
    {
        //---------------------------------------------------------------//
        // Search
        //---------------------------------------------------------------//
        public string Search()
        {
            // Numeric filters come in _1/_2 pairs, while text filters have only _1. A filter that
            // is unset (no value, or a null string) adds no parameter at all. For example, with
            // only HotelFK_1 = 5 set, the text ends with ",@HotelFK_1 = " followed by valNull's
            // result for "5". The two session parameters always come first, so every optional one
            // can start with a comma.
            return ""
            #region -=- RECURSIVE COLUMN SEARCH -=- 
            + "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

            + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (!HotelFK_1.HasValue ? "" : ",@HotelFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HotelFK_1.ToString(), true))
            + (!HotelFK_2.HasValue ? "" : ",@HotelFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(HotelFK_2.ToString(), true))
            + (Filename_1 == null ? "" : ",@Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
            + (!FileSize_1.HasValue ? "" : ",@FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
            + (!FileSize_2.HasValue ? "" : ",@FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : ",@MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
            + (Notes_1 == null ? "" : ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
            + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
            + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
            #endregion
            ;
        }
        //---------------------------------------------------------------//
        private string sysDataSP = "SYS_DataTSQL_ERP";
        public string SysDataSP
        {
            // The getter is private, so code outside this class can assign the procedure name but
            // can't read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
    }
}
