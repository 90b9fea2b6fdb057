using System.Linq;
using System;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in HotelAttachment.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbHotelAttachment", Schema = "dbo")]
    #endif
public partial class HotelAttachment {
    private Hotel hotelHotelFK;
    private HotelAttachmentType hotelAttachmentTypeAttachmentType;
    private static string sysDataSP = "SYS_DataTSQL_ERP";
    #if REPEAT // built in HotelAttachment.Mapped.cs
    public string _ModelName { get { return "HotelAttachment"; } }
    public string _TableName { get { return "tbHotelAttachment"; } }
    public string _SelectSQL { get { return "SELECT * FROM vwHotelAttachment"; } }
    public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("=", "").Replace("&", ""); }
    #endif
//---------------------------------------------------------------//
// ToJson
//---------------------------------------------------------------//
#if REPEAT // built in HotelAttachment.Mapped.cs
public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", "").Replace("&", ":").Replace("tb", "").Replace("vw", ""); }
#endif
//---------------------------------------------------------------//
// ToStringUrlParameters
//---------------------------------------------------------------//
#if REPEAT // built in HotelAttachment.Mapped.cs
public string ToStringUrlParameters(bool withParents = false)
{
    return "?"    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
    + (HotelFK < 1 ? "" : withParents ? "HotelHotelFK=" + HotelHotelFK.ToStringUrlParameters(withParents) + "&" : "HotelFK=" + HotelFK.ToString() + "&")
    + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
    + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
    + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
    + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
    + (!AttachmentType.HasValue ? "" : withParents ? "HotelAttachmentTypeAttachmentType=" + HotelAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
    + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
    + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
    + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
    + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
    + "IsDeleted=" + IsDeleted.ToString() + "&"
    + "SysRowVersion=" + SysRowVersion.ToString() + "&"
    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
    + "";
}
#endif
//---------------------------------------------------------------//
// ToStringUrl
//---------------------------------------------------------------//
#if REPEAT // built in HotelAttachment.Mapped.cs
public string ToStringUrl()
{
    return ToStringUrlParameters().Replace("?", "").Replace("&", "");
}
#endif
//---------------------------------------------------------------//
// Parents and children
//---------------------------------------------------------------//
[System.ComponentModel.DataAnnotations.Schema.ForeignKey("HotelFK")]
[System.ComponentModel.DataAnnotations.Schema.InverseProperty("HotelAttachmentHotelFKs")]
    public virtual Hotel HotelHotelFK
    {
        get
        {
            return HotelFK < 1 ? null : hotelHotelFK == null ? hotelHotelFK = DTO.Hotel_X("SELECT * FROM tbHotel WHERE EntryID=" + HotelFK.ToString()).FirstOrDefault() : hotelHotelFK;
        }
    }
[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
[System.ComponentModel.DataAnnotations.Schema.InverseProperty("HotelAttachmentAttachmentTypes")]
    public virtual HotelAttachmentType HotelAttachmentTypeAttachmentType
    {
        get
        {
            return !AttachmentType.HasValue ? null : hotelAttachmentTypeAttachmentType == null ? hotelAttachmentTypeAttachmentType = DTO.HotelAttachmentType_X("SELECT * FROM tbHotelAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault() : hotelAttachmentTypeAttachmentType;
        }
    }
//---------------------------------------------------------------//
// Captured SPs
//---------------------------------------------------------------//
    public static string SysDataSP
    {
        private get { return sysDataSP; }
        set { sysDataSP = value; }
    }

 public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",@PageRow = 1"
            + ",@PageRowNavigation = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",@PageRow = -1"
            + ",@PageRowNavigation = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",@PageRow = -1"
            + ",@PageRowNavigation = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",@PageRow = 1"
            + ",@PageRowNavigation = " + id.ToString(CultureInfo.InvariantCulture);
        }
//---------------------------------------------------------------//
}
}
