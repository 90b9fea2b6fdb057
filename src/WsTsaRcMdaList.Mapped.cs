namespace ErpWeb.Services.Models {
    using ErpWeb.Services.Models;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Dynamic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    using ErpWeb.Services.MyCode;
    using System.Net.Http;
    using Newtonsoft.Json;
    using System.Net.Http.Headers;


    #if REPEAT // built in WsTsaRcMdaList.cs
    [Table("tbWsTsaRcMdaList", Schema = "dbo")]
    #endif
    public partial class WsTsaRcMdaList {
        public WsTsaRcMdaList() {
        }

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [MaxLength(500)]
        [Display(Name = "Mda Name")]
        [Required]
        [DataType(DataType.MultilineText)]
        public string MdaName { get; set; }

        [MaxLength(50)]
        [Display(Name = "Mda Code")]
        [Required]
        public string MdaCode { get; set; }

        [MaxLength(50)]
        [Display(Name = "Zone Id")]
        public string ZoneId { get; set; }

        [Display(Name = "Status")]
        [Required]
        public bool Status { get; set; }

        [MaxLength(250)]
        [Display(Name = "Response Code")]
        [DataType(DataType.MultilineText)]
        public string ResponseCode { get; set; }

        [MaxLength(250)]
        [Display(Name = "Response Desp")]
        [DataType(DataType.MultilineText)]
        public string ResponseDesp { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CorporateCorporateFK")]
        [Display(Name = "Corporate")]
        public int? CorporateFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #if REPEAT // built in WsTsaRcMdaList.cs
        public string _ModelName { get {  return "WsTsaRcMdaList"; } }
        public string _TableName { get {  return "tbWsTsaRcMdaList"; } }
        public string _SelectSQL { get { return "select * from dbo.tbWsTsaRcMdaList"; } }
        #endif

        public override string ToString() {
            return ToStringUrlParameters(withParents: false)
                .Replace("ObjLst=", "objLst=")
                .Replace("IML=", "iml=")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                .Replace("ObjLst=", "objLst=")
                .Replace("IML=", "iml=")
                .Replace("[", "{")
                .Replace("]", "}")
                .Replace("~", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false) {
            return "iml="
                + (EntryID >= 1 ? "~EntryID~:" + EntryID.ToString() + "&" : "")
                + (string.IsNullOrEmpty(MdaName) ? "" : "~MdaName~:~" + MdaName + "~&")
                + (string.IsNullOrEmpty(MdaCode) ? "" : "~MdaCode~:~" + MdaCode + "~&")
                + (string.IsNullOrEmpty(ZoneId) ? "" : "~ZoneId~:~" + ZoneId + "~&")
                + "~Status~:"
                + Status.ToString()
                + "&"
                + (string.IsNullOrEmpty(ResponseCode) ? "" : "~ResponseCode~:~" + ResponseCode + "~&")
                + (string.IsNullOrEmpty(ResponseDesp) ? "" : "~ResponseDesp~:~" + ResponseDesp + "~&")
                + (CorporateFK == null ? "" : (withParents ? "~CorporateCorporateFK~:[" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "]&" : "~CorporateFK~:" + CorporateFK.ToString() + "&"))
                + (CreatedBy == null ? "" : "~CreatedBy~:" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "~CreatedOn~:" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "~UpdatedBy~:" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "~UpdatedOn~:" + UpdatedOn.ToString() + "&")
                + "~IsDeleted~:"
                + IsDeleted.ToString()
                + "&"
                + "~SysRowVersion~:"
                + SysRowVersion.ToString()
                + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "~SysRef~:~" + SysRef + "~&")
                +"]";
        }
        #if REPEAT // built in WsTsaRcMdaList.cs
        public string ToStringUrl()
        {
          return ToStringUrlParameters(withParents: false).Replace("iml=", "").Replace("]", "").Replace("&", "");
        }
        #endif

        public virtual async Task<ICollection<WsTsaRcMdaCollection>> WsTsaRcMdaCollectionWsTsaRcMdaListFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != ""){
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            var jc = await DTO.WsTsaRcMdaCollection("select * from [dbo].[tbWsTsaRcMdaCollection] where MdaListFK=" + this.EntryID.ToString() + sqlFilter + " order by EntryId desc");
            return jc;
        }

        public virtual async Task<ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsMdaRecipientFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != ""){
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            var jc = await DTO.WsTsaRcNotifications("select * from [dbo].[tbWsTsaRcNotifications] where MdaRecipientFK=" + this.EntryID.ToString() + sqlFilter + " order by EntryId desc");
            return jc;
        }

        private Corporate _corporateCorporateFK;

        #if REPEAT // built in WsTsaRcMdaList.cs
        [ForeignKey("CorporateFK")]
        [InverseProperty("WsTsaRcMdaListCorporateFKs")]
        public virtual Corporate CorporateCorporateFK {
            get {
                if (CorporateFK != null)
                    return _corporateCorporateFK ?? (_corporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryId=" + CorporateFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endif

        #if REPEAT // built in WsTsaRcMdaList.cs
        public static string SysDataSP { private get; set; } = "SysData";
        #endif
        private static string SqlLiteralText(string value) {
            return (value ?? "").Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " '"
                + Utils.GetSessionValue(Sessions.UserEntryID, SysErrors.SYS9) + "', '"
                + Utils.GetSessionValue(Sessions.SessionID, SysErrors.SYS9) + "', '"
                + "1', '"
                + "WsTsaRcMdaList', 'One', '0', '"
                + SqlLiteralText(search)
                + "', '"
                + pageNo.ToString(CultureInfo.InvariantCulture)
                + "', '"
                + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " '"
                + Utils.GetSessionValue(Sessions.UserEntryID, SysErrors.SYS9) + "', '"
                + Utils.GetSessionValue(Sessions.SessionID, SysErrors.SYS9) + "', '"
                + "1', '"
                + "WsTsaRcMdaList', 'One', '1', '"
                + SqlLiteralText(search)
                + "', '"
                + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " '"
                + Utils.GetSessionValue(Sessions.UserEntryID, SysErrors.SYS9) + "', '"
                + Utils.GetSessionValue(Sessions.SessionID, SysErrors.SYS9) + "', '"
                + "1', '"
                + "WsTsaRcMdaList', 'One', '2', '"
                + SqlLiteralText(search)
                + "', '"
                + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " '"
                + Utils.GetSessionValue(Sessions.UserEntryID, SysErrors.SYS9) + "', '"
                + Utils.GetSessionValue(Sessions.SessionID, SysErrors.SYS9) + "', '"
                + "1', '"
                + "WsTsaRcMdaList', 'One', '3', '"
                + SqlLiteralText(search)
                + "', '"
                + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " '"
                + Utils.GetSessionValue(Sessions.UserEntryID, SysErrors.SYS9) + "', '"
                + Utils.GetSessionValue(Sessions.SessionID, SysErrors.SYS9) + "', '"
                + "1', '"
                + "WsTsaRcMdaList', 'One', '4', '"
                + SqlLiteralText(search)
                + "', '"
                + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
    }
}
