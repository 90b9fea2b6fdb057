/*
 * Builds the text of a stored-procedure call that searches attachment records. The procedure name
 * is SysDataSP followed by "_Search ". The call always carries the session user and session id,
 * then one named parameter for each filter property that is set. A caller sets the filter
 * properties first and then calls Search to get the command string.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class ReversalRequestAttachment_Search
    {
        string _FilterC64 = "";
        // Suffix of the search procedure's name: exec <SysDataSP>_Search @SessionUserFK=...
        private const string _SearchSP = "_Search ";

        public ReversalRequestAttachment_Search() { }

        public string Search()
        {
            // Each filter is appended only when its property is not null, so an empty search
            // object yields just the two session parameters. The _1/_2 pairs on EntryID,
            // ReversalRequestFK, FileSize and AttachmentType are separate parameters. Text filters
            // pass false to Utils.valNull; numeric ones pass true.
            return
                "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ReversalRequestFK_1 == null ? "" : ",@ReversalRequestFK_1=" + Utils.valNull(ReversalRequestFK_1.ToString(), true)) +
                (ReversalRequestFK_2 == null ? "" : ",@ReversalRequestFK_2=" + Utils.valNull(ReversalRequestFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
