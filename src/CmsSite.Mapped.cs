using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbCmsSite", Schema = "dbo")]
    public partial class CmsSite
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [ForeignKey("CmsClientCmsClientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Cms Client")]
        [Required]
        public int CmsClientFK { get; set; }
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Site Name")]
        [Required]
        public string SiteName { get; set; }
        [Required]
        [MaxLength(250)]
        [DataType(DataType.Url)]
        [Display(Name = "Root Url")]
        public string RootUrl { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #if REPEAT // built in CmsSite.cs
        public string _ModelName { get { return MethodBase.GetCurrentMethod().DeclaringType.Name; } }
        public string _TableName { get { return "tb" + _ModelName; } }
        public string _SelectSQL { get { return "Select * From " + _TableName + " Where EntryID=" + EntryID + " And IsDeleted=0"; } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("~", "/").Replace("`", @"""").Replace("#", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("~", "/").Replace("`", @"""").Replace("'", "{").Replace("(", "}").Replace("@", "");
        }
        #if REPEAT // built in CmsSite.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "#" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "~" : "") + (CmsClientFK < 1 ? "" : (withParents ? "CmsClientCmsClientFK=" + CmsClientCmsClientFK.ToStringUrlParameters(withParents) + "~" : "CmsClientFK=" + CmsClientFK.ToString() + "~")) + (String.IsNullOrEmpty(SiteName) ? "" : "SiteName=" + SiteName + "~") + (String.IsNullOrEmpty(RootUrl) ? "" : "RootUrl=" + RootUrl + "~") + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "~") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "~") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "~") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "~") + "IsDeleted=" + IsDeleted + "~" + "SysRowVersion=" + SysRowVersion + "~" + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "~") + "/";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#", "").Replace("/", "").Replace("~", "");
        }
        #endif

        public virtual async Task<ICollection<CmsFile>> CmsFileCmsSiteFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
                sqlFilter = Consts.And + sqlFilter;
            return await DTO.CmsFile(Utils.CmsFileBySiteSql + EntryID + sqlFilter + Utils.SqlFilterEnd);
        }

        public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsSiteFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
                sqlFilter = Consts.And + sqlFilter;
            return await DTO.CmsHtml(Utils.CmsHtmlBySiteSql + EntryID + sqlFilter + Utils.SqlFilterEnd);
        }

        public virtual async Task<ICollection<CmsValue>> CmsValueCmsSiteFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
                sqlFilter = Consts.And + sqlFilter;
            return await DTO.CmsValue(Utils.CmsValueBySiteSql + EntryID + sqlFilter + Utils.SqlFilterEnd);
        }

        private CmsClient _cmsClientCmsClientFK;

        #if REPEAT // built in CmsSite.cs
        [ForeignKey("CmsClientFK")]
        [InverseProperty("CmsSiteCmsClientFKs")]

        public virtual CmsClient CmsClientCmsClientFK
        {
            get
            {
                return CmsClientFK >= 1 ? (_cmsClientCmsClientFK ?? (_cmsClientCmsClientFK = DTO.CmsClient_X(Utils.CmsClientByIdSql + CmsClientFK).FirstOrDefault())) : null;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + Utils.SearchParam + MyCode.Utils.valNull(search) + Utils.PageNoParam + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + Utils.PageSizeParam + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + Utils.SearchParam + MyCode.Utils.valNull(search) + Utils.RowFirstParam + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + Utils.SearchParam + MyCode.Utils.valNull(search) + Utils.RowLastParam + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + Utils.SearchParam + MyCode.Utils.valNull(search) + Utils.RowPreviousParam + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + Utils.SearchParam + MyCode.Utils.valNull(search) + Utils.RowNextParam + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        public static string TorveNiaSP { private get; set; } = Sessions.DefaultSysDataSP;
    }
}
