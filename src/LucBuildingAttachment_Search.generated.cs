/*
 * Builds, from the filter properties that are set, one text command that executes the procedure
 * named by SysDataSP. The session's user entry ID and session ID always come first, then only the
 * filters that are set, in a fixed order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class LucBuildingAttachment_Search
    {
        /// <summary>
        /// The result is only text for the caller to run, and both session values are read again on
        /// every call rather than stored.
        /// </summary>
        public string Search()
        {
            // A null filter adds nothing, so with no filters set the command carries only @EntryID
            // and @SessionID. Numeric filters go through valNull with true, text filters without
            // it; with only Filename_1 set, the command ends with ", @Filename_1 = " plus
            // valNull's output for it.
            string SearchWhereClause = "" +
                "exec " + SysDataSP +
                    " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                    (EntryID_1 == null ? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) +
                    (EntryID_2 == null ? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) +
                    (LucBuildingFK_1 == null ? "" : (", @LucBuildingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(LucBuildingFK_1.ToString(), true))) +
                    (LucBuildingFK_2 == null ? "" : (", @LucBuildingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(LucBuildingFK_2.ToString(), true))) +
                    (Filename_1 == null ? "" : (", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1))) +
                    (FileSize_1 == null ? "" : (", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))) +
                    (FileSize_2 == null ? "" : (", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))) +
                    (MimeType_1 == null ? "" : (", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1))) +
                    (Notes_1 == null ? "" : (", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))) +
                    (AttachmentType_1 == null ? "" : (", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))) +
                    (AttachmentType_2 == null ? "" : (", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))) +
                "";

            // Only @EntryID has no leading comma and every later parameter adds its own, so the
            // list stays well formed whichever filters are absent.
            return SearchWhereClause;
        } // Search()

    } // class LucBuildingAttachment_Search

} // Namespace
