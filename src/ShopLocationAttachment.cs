using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ShopLocationAttachment.Mapped.cs
    [Table("tbShopLocationAttachment", Schema = "dbo")]
    #endif
    public partial class ShopLocationAttachment
    {
        public ShopLocationAttachment() { }
        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "sysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM [{ShopLocationAttachment.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachment.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'1',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachment.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'2',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachment.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'3',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachment.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'4',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        #endif


        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        public string _ModelName { get { return "ShopLocationAttachment"; } }
        public string _TableName { get { return "tbShopLocationAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbShopLocationAttachment]"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("%2525", "%25").Replace("%252f", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("%2525", "%25").Replace("%252f", "?").Replace("'", "\\'").Replace("%27", "'").Replace("--", "==");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                    "EntryID=" + (EntryID >= 1 ?
                        EntryID.ToString() + "&" :
                        "&") +
                    (ShopLocationFK >= 1 ?
                        (withParents ?
                            "ShopLocationFK=" + ShopLocationShopLocationFK.ToStringUrlParameters(withParents) + "%26" :
                            "ShopLocationFK=" + ShopLocationFK.ToString() + "&") :
                        "") +
                    "Filename=" + (string.IsNullOrEmpty(Filename) ?
                        "&" :
                        Filename + "&") +
                    "FileSize=" + (FileSize == null ?
                        "&" :
                        FileSize.ToString() + "&") +
                    "MimeType=" + (string.IsNullOrEmpty(MimeType) ?
                        "&" :
                        MimeType + "&") +
                    "Notes=" + (string.IsNullOrEmpty(Notes) ?
                        "&" :
                        Notes + "&") +
                    (AttachmentType == null ?
                        "" :
                        (withParents ?
                            "AttachmentType=" + ShopLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "%26" :
                            "AttachmentType=" + AttachmentType.ToString() + "&")) +
                "CreatedBy=" + (CreatedBy == null ?
                        "&" :
                        CreatedBy.ToString() + "&") +
                    "CreatedOn=" + (CreatedOn == null ?
                        "&" :
                        CreatedOn.ToString() + "&") +
                    "UpdatedBy=" + (UpdatedBy == null ?
                        "&" :
                        UpdatedBy.ToString() + "&") +
                    "UpdatedOn=" + (UpdatedOn == null ?
                        "&" :
                        UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    "SysRef=" + (string.IsNullOrEmpty(SysRef) ?
                        "" :
                        SysRef + "&") +
                    "#end";
        }
        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#end", "").Replace("&", "");
        }
        #endif


        #region FKs
        [ForeignKey("ShopLocationFK")]
        [InverseProperty("ShopLocationAttachmentShopLocationFKs")]
        public virtual ShopLocation ShopLocationShopLocationFK
        {
            get
            {
                return ShopLocationFK >= 1 ? _ShopLocationShopLocationFK ?? (_ShopLocationShopLocationFK = DTO.ShopLocation_X("SELECT * FROM tbShopLocation WHERE EntryID = " + ShopLocationFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        ShopLocation _ShopLocationShopLocationFK;
        #endif

        [ForeignKey("AttachmentType")]
        [InverseProperty("ShopLocationAttachmentAttachmentTypes")]
        public virtual ShopLocationAttachmentType ShopLocationAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? _ShopLocationAttachmentTypeAttachmentType ?? (_ShopLocationAttachmentTypeAttachmentType = DTO.ShopLocationAttachmentType_X("SELECT * FROM tbShopLocationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        #if REPEAT // built in ShopLocationAttachment.Mapped.cs
        ShopLocationAttachmentType _ShopLocationAttachmentTypeAttachmentType;
        #endif

        #endregion
    }

    public partial class ShopLocationAttachment_Search
    {
        public ShopLocationAttachment_Search() { }
        #if REPEAT // built in ShopLocationAttachment_Search.cs
        public string SysDataSP { private get; set; } = "sysData";
        public string Search()
        {
            return $"SELECT * FROM [{SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}'" +
                    (EntryID_1.HasValue ? ",'>='," + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? ",'<='," + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (ShopLocationFK_1.HasValue ? ",'>='," + Utils.valNull(ShopLocationFK_1.ToString(), true) : "") +
                    (ShopLocationFK_2.HasValue ? ",'<='," + Utils.valNull(ShopLocationFK_2.ToString(), true) : "") +
                    (Filename_1 != null ? ",'like'," + Utils.valNull(Filename_1, false) : "") +
                    (FileSize_1.HasValue ? ",'>='," + Utils.valNull(FileSize_1.ToString(), true) : "") +
                    (FileSize_2.HasValue ? ",'<='," + Utils.valNull(FileSize_2.ToString(), true) : "") +
                    (MimeType_1 != null ? ",'like'," + Utils.valNull(MimeType_1, false) : "") +
                    (Notes_1 != null ? ",'like'," + Utils.valNull(Notes_1, false) : "") +
                    (AttachmentType_1.HasValue ? ",'>='," + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                    (AttachmentType_2.HasValue ? ",'<='," + Utils.valNull(AttachmentType_2.ToString(), true) : "") + ")";

        }
        #endif


    }

}
