using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for dbo.tbWsRmtReqLinkAccountIn. Each row belongs to one WsRmtReqLinkAccountHdr
    /// through WsRmtReqLinkAccountHdrFK.
    /// </summary>
    [Table("tbWsRmtReqLinkAccountIn", Schema = "dbo")]
    public partial class WsRmtReqLinkAccountIn
    {
        /// <summary>
        /// Holds the header from the first read of the navigation property. Later reads reuse it,
        /// so changing WsRmtReqLinkAccountHdrFK afterwards does not fetch a different header.
        /// </summary>
        private WsRmtReqLinkAccountHdr _wsRmtReqLinkAccountHdr;
        #region Model
        //kcDetail-start
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Ws Rmt Req Link Account Hdr")]
		[ForeignKey("WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK")]
        public int WsRmtReqLinkAccountHdrFK { get; set; }
        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name = "account No")]
        [MaxLength(400)]
        public string accountNo { get; set; }
        [MaxLength(50)]
        [Display(Name = "bank Code")]
        [Required]
        public string bankCode { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Posted")]
        public DateTime? DatePosted { get; set; }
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

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
		
		[HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        [Display(Name = "Transaction Id")]
        [MaxLength(50)]
        public string TransactionId { get; set; }
        //kcDetail-end
		
        #endregion
        public string _ModelName { get { return "WsRmtReqLinkAccountIn"; } }
        public string _TableName { get { return "tbWsRmtReqLinkAccountIn"; } }
        #region Selects
		//kcSelectDetail-start
        public string _SelectSQL { get { return @"SELECT tbWsRmtReqLinkAccountIn.* from tbWsRmtReqLinkAccountIn"; } }
        /// <summary>
        /// Uses the flat form, with the header as its id only. Apostrophes and spaces are encoded
        /// and every '?' is removed, including any inside field values. For example, accountNo "A
        /// B" becomes "accountNo=A+B&amp;".
        /// </summary>
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public override string ToString() { return ToStringUrlParameters().Replace("'", "%27").Replace(" ", "+").Replace("?", ""); }
        #endif

        /// <summary>
        /// Defaults to nesting the header's own parameters. Every '&amp;' becomes %26, the outer
        /// separators included, so the whole result travels as one parameter value.
        /// </summary>
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public string ToStringJson(Boolean withParents = true)
        { return ToStringUrlParameters(withParents).Replace("'", "%27").Replace(" ", "+").Replace("{", "%7B").Replace("}", "%7D").Replace("&", "%26"); }
        #endif
		
        /// <summary>
        /// Ids below 1 are left out. Other empty or null fields still appear with an empty value,
        /// and IsDeleted and SysRowVersion always appear. Dates are written with the current
        /// culture. For example, EntryID 0 with FK 7 starts
        /// "?WsRmtReqLinkAccountHdrFK=7&amp;accountNo=&amp;".
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // With withParents set, the FK id is replaced by the header's full parameter string,
            // which keeps its leading '?'. Reading the header here can call the data server.
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
            (WsRmtReqLinkAccountHdrFK < 1 ? "" : withParents ? "WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK=" + WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtReqLinkAccountHdrFK=" + WsRmtReqLinkAccountHdrFK + "&") +
            (string.IsNullOrEmpty(accountNo) ? "accountNo=&" : "accountNo=" + accountNo + "&") +
            (string.IsNullOrEmpty(bankCode) ? "bankCode=&" : "bankCode=" + bankCode + "&") +
            (DatePosted == null ? "DatePosted=&" : "DatePosted=" + DatePosted + "&") +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
            "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
            (string.IsNullOrEmpty(TransactionId) ? "TransactionId=&" : "TransactionId=" + TransactionId + "&") +
            "";
        }
        /// <summary>
        /// Strips '?' and '&amp;'. "EntryID=5&amp;" becomes "EntryID=5".
        /// </summary>
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endif
		
		/// <summary>
		/// Read-only. Returns null when the FK is below 1, otherwise the first record returned for
		/// that EntryID.
		/// </summary>
		[ForeignKey("WsRmtReqLinkAccountHdrFK")]
        [InverseProperty("WsRmtReqLinkAccountInWsRmtReqLinkAccountHdrFKs")]
        public virtual WsRmtReqLinkAccountHdr WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK { get { return WsRmtReqLinkAccountHdrFK < 1 ? null : (_wsRmtReqLinkAccountHdr ?? (_wsRmtReqLinkAccountHdr = DTO.WsRmtReqLinkAccountHdr_X("SELECT * FROM tbWsRmtReqLinkAccountHdr WHERE EntryID = " + WsRmtReqLinkAccountHdrFK).FirstOrDefault())); } }
		
		//kcSelectDetail-end

        #endregion
        
        #region Functions and Procedures
        [NonSerialized]
        private static string SP = Utils.BOCO("SelleRio");
        /// <summary>
        /// Static, so one value serves every instance and every builder below. Setting it changes
        /// all later requests.
        /// </summary>
        public static string SysDataSP { private get { return SP; } set { SP = value; } }
        /// <summary>
        /// User and session ids are read from the current session on each call. Page numbers use
        /// invariant culture so they format the same under any UI culture. The defaults are page 1
        /// with 25 rows.
        /// </summary>
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"{SysDataSP}eSysDataALL?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        #endif
        /// <summary>
        /// The row navigation builders differ only in endpoint name. id is the record to move from.
        /// </summary>
        #if REPEAT // built in WsRmtReqLinkAccountIn.cs
        public static string RowFirst(int id, string search = "") { return $"{SysDataSP}eSysDataRowFirst?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowLast(int id, string search = "") { return $"{SysDataSP}eSysDataRowLast?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowPrevious(int id, string search = "") { return $"{SysDataSP}eSysDataRowPrevious?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowNext(int id, string search = "") { return $"{SysDataSP}eSysDataRowNext?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        #endif

        #endregion
        // Columns BusinessLogic.WsRmtGetMerchantsIn-WsRmtReqLinkAccountIn.cs reads on WsRmtReqLinkAccountIn.
        public string MERCHANT_ID { get; set; }
        public string REQUEST_HASH { get; set; }
        public string REQUEST_ID { get; set; }
        public string REQUEST_TS { get; set; }
        public int SenderFK { get; set; }
        public string SenderId { get; set; }
        public string SenderName { get; set; }
        public int WsRmtGatewayFunctionsHdr { get; set; }
    }//class
}//namespace
