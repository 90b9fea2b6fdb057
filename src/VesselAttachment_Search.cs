using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class VesselAttachment_Search
{
    [JsonIgnore]
    public string SysDataSP
    {
        private get;
        set;
    } = "select * from dbo.vwVesselAttachment";


    public int? EntryID_1
    {
        get;
        set;
    }

    public int? EntryID_2
    {
        get;
        set;
    }

    public int? VesselFK_1
    {
        get;
        set;
    }

    public int? VesselFK_2
    {
        get;
        set;
    }

    public string Filename_1
    {
        get;
        set;
    }

    public string Filename_2
    {
        get;
        set;
    }

    public int? FileSize_1
    {
        get;
        set;
    }

    public int? FileSize_2
    {
        get;
        set;
    }

    public string MimeType_1
    {
        get;
        set;
    }

    public string MimeType_2
    {
        get;
        set;
    }

    public string Notes_1
    {
        get;
        set;
    }

    public string Notes_2
    {
        get;
        set;
    }

    public int? AttachmentType_1
    {
        get;
        set;
    }

    public int? AttachmentType_2
    {
        get;
        set;
    }

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public string Search()
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ((!EntryID_1.HasValue) ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) + ((!VesselFK_1.HasValue) ? "" : (", @VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true))) + ((!VesselFK_2.HasValue) ? "" : (", @VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true))) + ((Filename_1 == null) ? "" : (", @Filename_1=" + Utils.valNull(Filename_1, false))) + ((!FileSize_1.HasValue) ? "" : (", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))) + ((!FileSize_2.HasValue) ? "" : (", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))) + ((MimeType_1 == null) ? "" : (", @MimeType_1=" + Utils.valNull(MimeType_1, false))) + ((Notes_1 == null) ? "" : (", @Notes_1=" + Utils.valNull(Notes_1, false))) + ((!AttachmentType_1.HasValue) ? "" : (", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))) + ((!AttachmentType_2.HasValue) ? "" : (", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)));
    }
    #endif
}
