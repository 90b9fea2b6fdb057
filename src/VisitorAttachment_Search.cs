/*
 * Turns a set of optional attachment search criteria into one stored-procedure EXEC string. The
 * caller sets the criteria, then calls Search, which reads them alongside the signed-in user and
 * session IDs. Unset criteria add nothing to the command.
 */
namespace ErpWeb.Services.Models
{
  using System;
using System.Diagnostics;
using MyCode;


public partial class VisitorAttachment_Search
{
        public string Search()
    {
        return $"EXEC {SysDataSP}" 
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (VisitorFK_1 == null ? "" : ",@VisitorFK_1=" + Utils.valNull(VisitorFK_1.ToString(), true))
            + (VisitorFK_2 == null ? "" : ",@VisitorFK_2=" + Utils.valNull(VisitorFK_2.ToString(), true))
            + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false))
            + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
            + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false))
            + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
            + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
            + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))
            ;
    }
    /// <summary>
    /// The _1 fields hold the first value of each criterion. For text criteria, only these are
    /// sent.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> entryID_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> visitorFK_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string filename_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> fileSize_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string mimeType_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_1Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> attachmentType_1Field;
    /// <summary>
    /// For numeric criteria, the _2 fields are sent alongside their _1 partners as a second bound.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> entryID_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> visitorFK_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string filename_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> fileSize_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string mimeType_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notes_2Field;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> attachmentType_2Field;
    /// <summary>
    /// Set at construction from VisitorAttachment.SysDataSP, so Search runs the same procedure as
    /// the entity's list and row queries.
    /// </summary>
    private string sysDataSPField = VisitorAttachment.SysDataSP;
}

}
