using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
    [Table("tbShopLocationAttachmentType", Schema = "dbo")]
    #endif
    public partial class ShopLocationAttachmentType
    {
        #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
        public ShopLocationAttachmentType() { }
        public static string SysDataSP { private get; set; } = "sysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"SELECT * FROM [{ShopLocationAttachmentType.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachmentType.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'1',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachmentType.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'2',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachmentType.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'3',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"SELECT * FROM [{ShopLocationAttachmentType.SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},'4',{id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }
        #endif


        #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
        public string _ModelName { get { return "ShopLocationAttachmentType"; } }
        public string _TableName { get { return "tbShopLocationAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbShopLocationAttachmentType]"; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("%2525", "%25").Replace("%252f", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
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
                    "ShopLocationAttachmentTypeName=" + (string.IsNullOrEmpty(ShopLocationAttachmentTypeName) ?
                        "&" :
                        ShopLocationAttachmentTypeName + "&") +
                    "IsRequired=" + IsRequired.ToString() + "&" +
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
                    "#end";
        }
        #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#end", "").Replace("&", "");
        }
        #endif




        #region FKBack
        #if REPEAT // built in ShopLocationAttachmentType.Mapped.cs
        public virtual async Task<ICollection<Services.Models.ShopLocationAttachment>> ShopLocationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await Services.DTO.ShopLocationAttachment_X((!string.IsNullOrEmpty(sqlFilter) ? sqlFilter : "WHERE x.AttachmentType=" + EntryID.ToString()));
        }
        #endif
        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopLocationAttachmentType_Search
    {
        public ShopLocationAttachmentType_Search() { }
        public string SysDataSP { private get; set; } = "sysData";
        public string Search()
        {
            return $"SELECT * FROM [{SysDataSP}]('{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}'" +
                    (EntryID_1.HasValue ? ",'>='," + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? ",'<='," + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (ShopLocationAttachmentTypeName_1 != null ? ",'like'," + Utils.valNull(ShopLocationAttachmentTypeName_1, false) : "") +
                    (IsRequired_1.HasValue ? ",'='," + Utils.valNull(IsRequired_1.ToString(), true) : "") + ")";

        }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string ShopLocationAttachmentTypeName_1 { get; set; }
    }

}
