namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using MyCode;


[Table("tbVisitorAttachment", Schema = "dbo")]
public partial class VisitorAttachment
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int entryIDField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int visitorFKField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string filenameField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> fileSizeField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string mimeTypeField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string notesField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> attachmentTypeField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> createdByField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<System.DateTime> createdOnField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> updatedByField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<System.DateTime> updatedOnField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDeletedField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long sysRowVersionField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sysRefField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string sysTextField;

    private Visitor visitorVisitorFKField;

    private VisitorAttachmentType visitorAttachmentTypeAttachmentTypeField;

    private static string sysDataSPField = "EntryID";

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public string _ModelName => "VisitorAttachment";
    #endif

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public string _TableName => "tbVisitorAttachment";
    #endif

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public string _SelectSQL => "select * from dbo.fnVisitorAttachment(@SessionID,@UserEntryID)";
    #endif

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("\"", "");
    }
    #endif

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("'", "\\'").Replace("\r\n", " ").Replace("\n", " ");
    }
    #endif

    public string ToStringUrlParameters(bool withParents = false)
    {
        return ""
             + "{"
            + (EntryID <= 0 ? "" : "\"EntryID\":" + this.EntryID.ToString() + ",")
            + (VisitorFK < 1 ? "" : "\"VisitorFK\":" + (withParents ? VisitorVisitorFK.ToStringUrlParameters(withParents) : this.VisitorFK.ToString() + "") + ",")
            + (string.IsNullOrEmpty(this.Filename) ? "\"Filename\":null" : "\"Filename\":\"" + this.Filename + "\"")
            + (!this.FileSize.HasValue ? ",\"FileSize\":null" : ",\"FileSize\":" + this.FileSize.ToString() + "")
            + (string.IsNullOrEmpty(this.MimeType) ? ",\"MimeType\":null" : ",\"MimeType\":\"" + this.MimeType + "\"")
            + (string.IsNullOrEmpty(this.Notes) ? "" : ",\"Notes\":\"" + this.Notes + "\"")
            + (!this.AttachmentType.HasValue ? "" : ",\"AttachmentType\":" + (withParents ? VisitorAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : this.AttachmentType.ToString() + ""))
            + (!this.CreatedBy.HasValue ? "" : ",\"CreatedBy\":" + this.CreatedBy.ToString() + "")
            + (!this.CreatedOn.HasValue ? "" : ",\"CreatedOn\":" + this.CreatedOn.ToString() + "")
            + (!this.UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":" + this.UpdatedBy.ToString() + "")
            + (!this.UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":" + this.UpdatedOn.ToString() + "")
            + ",\"IsDeleted\":" + this.IsDeleted.ToString().ToLower()
            + ",\"SysRowVersion\":" + this.SysRowVersion + ""
            + (string.IsNullOrEmpty(this.SysRef) ? "" : ",\"SysRef\":\"" + this.SysRef + "\"")
            + "}"
            ;
    }

    #if REPEAT // built in VisitorAttachment.Mapped.cs
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
    }
    #endif

    [InverseProperty("VisitorAttachmentVisitorFKs")]
    [ForeignKey("VisitorFK")]
    public virtual Visitor VisitorVisitorFK
    {
        get
        {
            if (VisitorFK >= 1)
            {
                return visitorVisitorFKField == null ? visitorVisitorFKField = DTO.Visitor_X("SELECT * FROM tbVisitor WHERE EntryID=" + this.VisitorFK.ToString()).FirstOrDefault() : visitorVisitorFKField;
            }
            else
            {
                return null;
            }
        }
    }

    [ForeignKey("AttachmentType")]
    [InverseProperty("VisitorAttachmentAttachmentTypes")]
    public virtual VisitorAttachmentType VisitorAttachmentTypeAttachmentType
    {
        get
        {
            if (AttachmentType != null)
            {
                return visitorAttachmentTypeAttachmentTypeField == null ? visitorAttachmentTypeAttachmentTypeField = DTO.VisitorAttachmentType_X("SELECT * FROM tbVisitorAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault() : visitorAttachmentTypeAttachmentTypeField;
            }
            else
            {
                return null;
            }
        }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return ""
            + " EXEC " + VisitorAttachment.SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @search=" + Utils.valNull(search)
            + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
        return ""
            + " EXEC " + VisitorAttachment.SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @search=" + Utils.valNull(search)
            + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
        return ""
            + " EXEC " + VisitorAttachment.SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @search=" + Utils.valNull(search)
            + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
        return ""
            + " EXEC " + VisitorAttachment.SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @search=" + Utils.valNull(search)
            + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
        return ""
            + " EXEC " + VisitorAttachment.SysDataSP
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @search=" + Utils.valNull(search)
            + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
    }
}

}
