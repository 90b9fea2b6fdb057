using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtUnLinkAccountIn", Schema = "dbo")]
    public partial class WsRmtUnLinkAccountIn
    {

        #region Model Info

        //Model Name: "WsRmtUnLinkAccountIn";
        //Model Schema: "[dbo]";

        #endregion

        #region Model Properties

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Ws Rmt Un Link Account Hdr")]
        [ForeignKey("WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int WsRmtUnLinkAccountHdrFK { get; set; }

        [Display(Name = "account Token")]
        [MaxLength(400)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string accountToken { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Posted")]
        public DateTime? DatePosted { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "Transaction Id")]
        [MaxLength(50)]
        public string TransactionId { get; set; }

        #endregion

        #region Helper Methods

        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        private static string _SysDataSP = "spDTO";
        #if REPEAT // built in WsRmtUnLinkAccountIn.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        private static string QuoteText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"SELECT 
                * FROM fnWsRmtUnLinkAccountIn_ALL('" + QuoteText(SysDataSP) + @"',  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ", " + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"SELECT 
                * FROM fnWsRmtUnLinkAccountIn_ALL('" + QuoteText(SysDataSP) + @"',  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ", " + "'[FIRST]'-" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"SELECT 
                * FROM fnWsRmtUnLinkAccountIn_ALL('" + QuoteText(SysDataSP) + @"',  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ", " + "'[LAST]'-" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"SELECT 
                * FROM fnWsRmtUnLinkAccountIn_ALL('" + QuoteText(SysDataSP) + @"',  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ", " + "'[PREVIOUS]-'-" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"SELECT 
                * FROM fnWsRmtUnLinkAccountIn_ALL('" + QuoteText(SysDataSP) + @"',  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ", " + "'[NEXT]-'-" + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", " ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            string json = ToStringUrlParameters(withParents).Replace("?", "").Replace("&", " ").Replace("=", ":");
            json = json.Replace("\":", "\":\"");
            json = json.Replace(" ", "\", \"");
            return json;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + ("?")
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=undefined&")
                + (WsRmtUnLinkAccountHdrFK >= 1 ? withParents ? "WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK_" + WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtUnLinkAccountHdrFK=" + WsRmtUnLinkAccountHdrFK.ToString() + "&" : "")
                + (string.IsNullOrEmpty(accountToken) ? "accountToken=undefined&" : "accountToken=" + accountToken + "&")
                + (DatePosted.HasValue ? "DatePosted=" + DatePosted.ToString() + "&" : "DatePosted=undefined&")
                + (CreatedBy.HasValue ? "CreatedBy=" + CreatedBy.ToString() + "&" : "CreatedBy=undefined&")
                + (CreatedOn.HasValue ? "CreatedOn=" + CreatedOn.ToString() + "&" : "CreatedOn=undefined&")
                + (UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "UpdatedBy=undefined&")
                + (UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "UpdatedOn=undefined&")
                + ("IsDeleted=")
                + (IsDeleted.ToString())
                + ("&")
                + ("SysRowVersion=")
                + (SysRowVersion.ToString())
                + ("&")
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=undefined&" : "SysRef=" + SysRef + "&")
                + (string.IsNullOrEmpty(TransactionId) ? "TransactionId=undefined&" : "TransactionId=" + TransactionId + "&")
                + ("")
            ;
        }

        public string ToStringUrl()
        {
            return "" + ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Model Relationships

        #if REPEAT // built in WsRmtUnLinkAccountIn.cs
        [ForeignKey("WsRmtUnLinkAccountHdrFK")]
        [InverseProperty("WsRmtUnLinkAccountInWsRmtUnLinkAccountHdrFKs")]
        public virtual WsRmtUnLinkAccountHdr WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK
        {
            get { return WsRmtUnLinkAccountHdrFK < 1 ? null : __WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK = __WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK ?? DTO.WsRmtUnLinkAccountHdr_X("SELECT * FROM tbWsRmtUnLinkAccountHdr WHERE EntryID = " + WsRmtUnLinkAccountHdrFK.ToString()).FirstOrDefault(); }
        }
        #endif
        private WsRmtUnLinkAccountHdr __WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK;

        #endregion

    }
}
