using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelStaysAttachment", Schema = "dbo")]
    public partial class HotelStaysAttachment
    {
        #if REPEAT // built in HotelStaysAttachment.Mapped.cs
        public string _ModelName { get { return "HotelStaysAttachment"; } }
        public string _TableName { get { return "tbHotelStaysAttachment"; } }
        public string _SelectSQL { get { return "Select * from [dbo].[vwHotelStaysAttachment]"; } }
        #endif

        #if REPEAT // built in HotelStaysAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int HotelStaysFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("[", "(")
                .Replace("]", ")")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("[", "(")
                .Replace("]", ")")
                .Replace("\"", "'")
                .Replace("(0)", "0")
                .Replace("(false)", "false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
                + "&EntryID=" + (EntryID < 1 ? "0&" : EntryID + "&")
                + (HotelStaysFK >= 1 
                    ? (withParents == false
                        ? "HotelStaysFK=" + HotelStaysFK + "&"
                        : "HotelStaysHotelStaysFK(" + HotelStaysHotelStaysFK.ToStringUrlParameters(withParents) + ")&") 
                    : "")
                + (string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename='" + Filename + "'&")
                + (FileSize == null ? "FileSize=null&" : "FileSize=" + FileSize + "&")
                + (string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType='" + MimeType + "'&")
                + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes='" + Notes + "'&")
                + (AttachmentType == null 
                    ? "" 
                    : (withParents == false
                        ? "AttachmentType=" + AttachmentType + "&"
                        : "HotelStaysAttachmentTypeAttachmentType(" + HotelStaysAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")&"))
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef='" + SysRef + "'")
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&EntryID=", "")
                .Replace("SysRef=null", "")
                .Replace("&", "");
        }


        #if REPEAT // built in HotelStaysAttachment.Mapped.cs
        [ForeignKey("HotelStaysFK"), InverseProperty("HotelStaysAttachmentHotelStaysFKs")]
        public virtual HotelStays HotelStaysHotelStaysFK
        {
            get { return HotelStaysFK < 1 ? null : _HotelStaysHotelStaysFK ?? (_HotelStaysHotelStaysFK = DTO.HotelStays_X("SELECT * FROM tbHotelStays WHERE EntryID=" + HotelStaysFK).FirstOrDefault()); }
        }
        private HotelStays _HotelStaysHotelStaysFK;
        #endif

        #if REPEAT // built in HotelStaysAttachment.Mapped.cs
        [InverseProperty("HotelStaysAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual HotelStaysAttachmentType HotelStaysAttachmentTypeAttachmentType
        {
            get { return AttachmentType == null ? null : _HotelStaysAttachmentTypeAttachmentType ?? (_HotelStaysAttachmentTypeAttachmentType = DTO.HotelStaysAttachmentType_X("SELECT * FROM tbHotelStaysAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()); }
        }
        private HotelStaysAttachmentType _HotelStaysAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in HotelStaysAttachment.Mapped.cs
        private static string _SysDataSP = "[RenraTraAuth]";
        public static string SysDataSP { get { return _SysDataSP; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select * from " + SysDataSP + "_ListHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @fetchRows = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "_ListHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryID2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "_ListHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @entryID1 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "_ListHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @last = 'B', @entryID2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "_ListHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @search = " + Utils.valNull(search)
                + ", @last = 'A', @entryID1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

    }

    public partial class HotelStaysAttachment_Search
    {
        public string Search()
        {
            return "Select * from " + SysDataSP + "_SearchHotelStaysAttachment @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : " And EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " And EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
            + (HotelStaysFK_1 == null ? "" : " And HotelStaysFK >= " + Utils.valNull(HotelStaysFK_1.ToString(), true))
            + (HotelStaysFK_2 == null ? "" : " And HotelStaysFK <= " + Utils.valNull(HotelStaysFK_2.ToString(), true))
            + (Filename_1 == null ? "" : " And Filename >= " + Utils.valNull(Filename_1 + "", false))
            + (FileSize_1 == null ? "" : " And FileSize >= " + Utils.valNull(FileSize_1.ToString(), true))
            + (FileSize_2 == null ? "" : " And FileSize <= " + Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : " And MimeType >= " + Utils.valNull(MimeType_1 + "", false))
            + (Notes_1 == null ? "" : " And Notes like N" + Utils.valNull(Notes_1, false))
            + (AttachmentType_1 == null ? "" : " And AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true))
            + (AttachmentType_2 == null ? "" : " And AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true));
        }

        #if REPEAT // built in HotelStaysAttachment_Search.cs
        public HotelStaysAttachment_Search() { }
        #endif

        #if REPEAT // built in HotelStaysAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? HotelStaysFK_1 { get; set; }
        public int? HotelStaysFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        public string SysDataSP = "[RenraTraAuth]";
        #endif

    }
}
