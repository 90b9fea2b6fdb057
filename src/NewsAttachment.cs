namespace ErpWeb.Services.Models
{
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

#if REPEAT // built in NewsAttachment.Mapped.cs
[Table("tbNewsAttachment", Schema="dbo")]
#endif
public partial class NewsAttachment
{
    #if REPEAT // built in NewsAttachment.Mapped.cs
    private static string _SysDataSP = "dbo.sp";
    #endif

    public string _ModelName
    {
        get
        {
            return "NewsAttachment";
        }
    }
    public string _TableName
    {
        get
        {
            return "dbo.tbNewsAttachment";
        }
    }
    public string _SelectSQL
    {
        get
        {
            return "SELECT * FROM [dbo].[tbNewsAttachment]";
        }
    }

    #if REPEAT // built in NewsAttachment.Mapped.cs
    public override string ToString()
    {
        return ToStringUrlParameters(false).Replace("&", "").Replace("?", ";").Replace("=", "");
    }
    #endif

    #if REPEAT // built in NewsAttachment.Mapped.cs
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", ";").Replace("{", "").Replace("=", ":").Replace("}", ",");
    }
    #endif

    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
            + ((EntryID < 1) ? "" : ("EntryID=" + EntryID + "&"))
            + ((NewsFK < 1) ? "" : withParents ? "NewsNewsFK=" + NewsNewsFK.ToStringUrlParameters(withParents) + "&" : ("NewsFK=" + NewsFK + "&"))
            + (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
            + ((FileSize == null) ? "" : "FileSize=" + FileSize + "&")
            + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
            + (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + ((AttachmentType == null) ? "" : withParents ? "NewsAttachmentTypeAttachmentType=" + NewsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : ("AttachmentType=" + AttachmentType + "&"))
            + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
            + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
            + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted="
            + IsDeleted + "&"
            + "SysRowVersion="
            + SysRowVersion + "&"
            + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
    }

    #if REPEAT // built in NewsAttachment.Mapped.cs
    public string ToStringUrl()
    {
        return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
    }
    #endif

    #if REPEAT // built in NewsAttachment.Mapped.cs
    private News _NewsNewsFK;
    [ForeignKey("NewsFK"), InverseProperty("NewsAttachmentNewsFKs")]
    public virtual News NewsNewsFK
    {
        get
        {
            if (NewsFK < 1)
                return null;
            return _NewsNewsFK ?? (_NewsNewsFK = DTO.News_X("SELECT * FROM tbNews WHERE EntryID = " + NewsFK.ToString()).FirstOrDefault());
        }
    }
    #endif

    #if REPEAT // built in NewsAttachment.Mapped.cs
    private NewsAttachmentType _NewsAttachmentTypeAttachmentType;
    [ForeignKey("AttachmentType"), InverseProperty("NewsAttachmentAttachmentTypes")]
    public virtual NewsAttachmentType NewsAttachmentTypeAttachmentType
    {
        get
        {
            if (AttachmentType == null)
                return null;
            return _NewsAttachmentTypeAttachmentType ?? (_NewsAttachmentTypeAttachmentType = DTO.NewsAttachmentType_X("SELECT * FROM tbNewsAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
        }
    }
    #endif

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "exec " + _SysDataSP + "_NewsAttachment_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    // The row of that key (CRUD.News-NewsAttachment.cs reads one NewsAttachment by EntryID).
    public static string ID(int id)
    {
        return new NewsAttachment()._SelectSQL + " WHERE [EntryID] = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachment_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @FirstRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowLast(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachment_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @LastRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowPrevious(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachment_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @PreviousRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowNext(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachment_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @NextRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
}


public partial class NewsAttachment_Search
{
    private string _SysDataSP = "dbo.sp";

    public string Search()
    {
        return "exec " + _SysDataSP + "_NewsAttachment_Search "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + "" + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + "" + (!NewsFK_1.HasValue ? "" : ", @NewsFK_1 = " + Utils.valNull(NewsFK_1.ToString(), true))
            + "" + (!NewsFK_2.HasValue ? "" : ", @NewsFK_2 = " + Utils.valNull(NewsFK_2.ToString(), true))
            + "" + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false))
            + "" + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
            + "" + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
            + "" + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false))
            + "" + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
            + "" + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
            + "" + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
            + "";
    }
}
}
