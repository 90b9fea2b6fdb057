using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models;

#if REPEAT // built in VesselAttachment.Mapped.cs
[Table("tbVesselAttachment", Schema = "dbo")]
#endif
public partial class VesselAttachment
{
    private Vessel _VesselVesselFK;

    private VesselAttachmentType _VesselAttachmentTypeAttachmentType;

    public string _ModelName => "VesselAttachment";

    public string _TableName => "tbVesselAttachment";

    public string _SelectSQL => "dbo.vwVesselAttachment";

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("VesselAttachment?", "VesselAttachment|").Replace("VesselAttachment_", "").Replace("&", "");
    }
    #endif

    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("VesselAttachment?", "VesselAttachment|").Replace("VesselAttachment_", "").Replace(",", "|").Replace("&", ",")
            .Replace("=", "$");
    }

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "VesselAttachment?" + ((EntryID < 1) ? "EntryID=&" : ("EntryID=" + EntryID + "&")) + ((VesselFK < 1) ? "" : (withParents ? ("VesselVesselFK_" + VesselVesselFK.ToStringUrlParameters(withParents) + "&") : ("VesselFK=" + VesselFK + "&"))) + (string.IsNullOrEmpty(Filename) ? "Filename&" : ("Filename=" + Filename + "&")) + ((!FileSize.HasValue) ? "FileSize&" : ("FileSize=" + FileSize + "&")) + (string.IsNullOrEmpty(MimeType) ? "MimeType&" : ("MimeType=" + MimeType + "&")) + (string.IsNullOrEmpty(Notes) ? "Notes&" : ("Notes=" + Notes + "&")) + ((!AttachmentType.HasValue) ? "" : (withParents ? ("VesselAttachmentTypeAttachmentType_" + VesselAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") : ("AttachmentType=" + AttachmentType + "&"))) + ((!CreatedBy.HasValue) ? "CreatedBy&" : ("CreatedBy=" + CreatedBy + "&")) + ((!CreatedOn.HasValue) ? "CreatedOn&" : ("CreatedOn=" + CreatedOn + "&")) + ((!UpdatedBy.HasValue) ? "UpdatedBy&" : ("UpdatedBy=" + UpdatedBy + "&")) + ((!UpdatedOn.HasValue) ? "UpdatedOn&" : ("UpdatedOn=" + UpdatedOn + "&")) + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + ((string.IsNullOrEmpty(SysRef)) ? "SysRef" : ("SysRef=" + SysRef + "&")) + "&";
    }
    #endif

    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("VesselAttachment?", "").Replace("&", "").Replace("&", "");
    }

    [ForeignKey("VesselFK")]
    [InverseProperty("VesselAttachmentVesselFKs")]
    public virtual Vessel VesselVesselFK
    {
        get
        {
            if (VesselFK >= 1)
            {
                return _VesselVesselFK ??= DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID = " + VesselFK).FirstOrDefault();
            }
            return null;
        }
    }

    [ForeignKey("AttachmentType")]
    [InverseProperty("VesselAttachmentAttachmentTypes")]
    public virtual VesselAttachmentType VesselAttachmentTypeAttachmentType
    {
        get
        {
            if (AttachmentType.HasValue)
            {
                return _VesselAttachmentTypeAttachmentType ??= DTO.VesselAttachmentType_X("SELECT * FROM tbVesselAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault();
            }
            return null;
        }
    }

    public static string SysDataSP
    {
        private get;
        set;
    } = "select * from dbo.vwVesselAttachment";


    #if REPEAT // built in VesselAttachment.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PI=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PS=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public static string RowFirst(int id, string search = "")
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public static string RowLast(int id, string search = "")
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public static string RowPrevious(int id, string search = "")
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif

    #if REPEAT // built in VesselAttachment.Mapped.cs
    public static string RowNext(int id, string search = "")
    {
        return "exec " + SysDataSP + " @LangID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserName='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
}
