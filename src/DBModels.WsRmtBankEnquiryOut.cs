using System;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
//---SysSubModel_Start:ModelRow

    [Table("tbWsRmtBankEnquiryOut", Schema = "dbo")]
    public partial class WsRmtBankEnquiryOut
    {
        public WsRmtBankEnquiryOut()
        {
        }
        private static string _SysDataSP = "dbo.ErpGetSysData";
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { set; get; }
        [Display(Name = "Ws Rmt Bank Enquiry Hdr")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK")]
        public int WsRmtBankEnquiryHdrFK { set; get; }
        [Display(Name = "bank Code")]
        [Required]
        [MaxLength(50)]
        public string bankCode { set; get; }
        [DataType(DataType.MultilineText)]
        [Display(Name = "bank Name")]
        [Required]
        [MaxLength(250)]
        public string bankName { set; get; }
        [Display(Name = "bank Type")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Required]
        public string bankType { set; get; }
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(500)]
        [Display(Name = "response Id")]
        public string responseId { set; get; }
        [Display(Name = "response Code")]
        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string responseCode { set; get; }
        [Display(Name = "status")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string status { set; get; }
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        [Display(Name = "response Description")]
        public string responseDescription { set; get; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { set; get; }
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { set; get; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { set; get; }
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { set; get; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { set; get; }

        #if REPEAT // built in WsRmtBankEnquiryOut.cs
        public string _ModelName { get { return "WsRmtBankEnquiryOut"; } }
        public string _TableName { get { return "tbWsRmtBankEnquiryOut"; } }
        public string _SelectSQL { get { return @"
SELECT a.EntryID, a.WsRmtBankEnquiryHdrFK, a.bankCode, a.bankName, a.bankType, a.responseId, a.responseCode, a.status, a.responseDescription, a.CreatedBy, a.CreatedOn, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, a.SysRowVersion, a.SysRef from tbWsRmtBankEnquiryOut a
"; } }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryOut.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "{{").Replace("}", "}}").Replace("&amp;", "&");
        }
        #endif

        #if REPEAT // built in WsRmtBankEnquiryOut.cs
        public string ToStringJson(bool withParents = true)
        {
            string json = ToStringUrlParameters(withParents).Replace("=", "\":\"").Replace("?", "{\"").Replace("&amp;", "\",\"");
            return json.Substring(0, json.Length - 2) + "}";
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
+ (EntryID >= 1 ? "EntryID=" + this.EntryID + "&amp;" : "")
+ (WsRmtBankEnquiryHdrFK < 1 ? "" : withParents? "WsRmtBankEnquiryHdrFK=" + WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK.ToStringUrlParameters(withParents) + "&amp;" : "WsRmtBankEnquiryHdrFK=" + this.WsRmtBankEnquiryHdrFK + "&amp;")
+ (string.IsNullOrEmpty(bankCode) ? "" : "bankCode=" + bankCode + "&amp;")
+ (string.IsNullOrEmpty(bankName) ? "" : "bankName=" + bankName + "&amp;")
+ (string.IsNullOrEmpty(bankType) ? "" : "bankType=" + bankType + "&amp;")
+ (string.IsNullOrEmpty(responseId) ? "" : "responseId=" + responseId + "&amp;")
+ (string.IsNullOrEmpty(responseCode) ? "" : "responseCode=" + responseCode + "&amp;")
+ (string.IsNullOrEmpty(status) ? "" : "status=" + status + "&amp;")
+ (string.IsNullOrEmpty(responseDescription) ? "" : "responseDescription=" + responseDescription + "&amp;")
+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&amp;")
+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&amp;")
+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&amp;")
+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&amp;")
+ "IsDeleted=" + this.IsDeleted
+ "&amp;SysRowVersion=" + this.SysRowVersion + "&amp;"
+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;")
+ "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "");
        }
        #if REPEAT // built in WsRmtBankEnquiryOut.cs
        [ForeignKey("WsRmtBankEnquiryHdrFK")]
        [InverseProperty("WsRmtBankEnquiryOutWsRmtBankEnquiryHdrFKs")]
        public virtual WsRmtBankEnquiryHdr WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK { get { return WsRmtBankEnquiryHdrFK < 1 ? null : _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK ?? (_WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK = DTO.WsRmtBankEnquiryHdr_X("SELECT * FROM tbWsRmtBankEnquiryHdr WHERE EntryID=" + WsRmtBankEnquiryHdrFK).FirstOrDefault()); } }
        #endif
        private WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdrWsRmtBankEnquiryHdrFK;
        #if REPEAT // built in WsRmtBankEnquiryOut.cs
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryOut'

, @pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
, @pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
, @pOrderBy=" + Utils.valNull(search) + @"
, @pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
, @pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryOut'

, @pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
, @pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
, @pOrderBy=" + Utils.valNull(search) + @"
, @pGetFirstRecord=1, @pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryOut'

, @pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
, @pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
, @pOrderBy=" + Utils.valNull(search) + @"
, @pGetLastRecord=1, @pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryOut'

, @pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
, @pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
, @pOrderBy=" + Utils.valNull(search) + @"
, @pGetPreviousRecord=1, @pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"  'tbWsRmtBankEnquiryOut'

, @pSysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"
, @pSysUserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
, @pOrderBy=" + Utils.valNull(search) + @"
, @pGetNextRecord=1, @pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    //---SysSubModel_Fin
}
