namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;

    #if REPEAT // built in WsUbnAccountStmtTrans.cs
    [Table("tbWsUbnAccountStmtTrans", Schema="dbo")]
    #endif
    public partial class WsUbnAccountStmtTrans {
        private static string SP;
        private WsUbnAccountStmt _WsUbnAccountStmtWsUbnAccountStmtFK;
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;
        public WsUbnAccountStmtTrans() { }

        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Key]
        [Display(Name ="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [ForeignKey(nameof(WsUbnAccountStmtWsUbnAccountStmtFK))]
        [Display(Name="Ws Ubn Account Stmt")]
        [Required]
        public int WsUbnAccountStmtFK { get; set; }
        [MaxLength(50)]
        [Display(Name="Ref No")]
        [Required]
        public string RefNo { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name="Lodgement")]
        public decimal? Lodgement { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name="Withdraw")]
        public decimal? Withdraw { get; set; }
        [MaxLength(150)]
        [Display(Name="Narration")]
        [Required]
        public string Narration { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Txn Date")]
        [Required]
        public DateTime TxnDate { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Value Date")]
        [Required]
        public DateTime ValueDate { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="xrownumber")]
        public int? xrownumber { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name="Dr Xybalance")]
        public decimal? DrXybalance { get; set; }
        [MaxLength(50)]
        [Display(Name="Trans Party Bank Sortcode")]
        public string TransPartyBankSortcode { get; set; }
        [MaxLength(50)]
        [Display(Name="Trans Party Bank Account Number")]
        public string TransPartyBankAccountNumber { get; set; }
        [MaxLength(800)]
        [Display(Name="Trans Party Email Csv")]
        [DataType(DataType.EmailAddress)]
        [RegularExpression("^\\s*[^@\\s,]+@[^@\\s,]+(\\s*,\\s*[^@\\s,]+@[^@\\s,]+)*\\s*$", ErrorMessage ="Invalid Email Address")]
        public string TransPartyEmailCsv { get; set; }
        [MaxLength(800)]
        [Display(Name="Trans Party Phone Csv")]
        [DataType(DataType.MultilineText)]
        public string TransPartyPhoneCsv { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput()]
        [Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }
        [MaxLength(100)]
        [Display(Name="Bank Unique ID")]
        public string BankUniqueID { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name="Trans Party Bank Account")]
        public int? TransPartyBankAccountFK { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name="Cr Xybalance")]
        public decimal? CrXybalance { get; set; }

        public string _ModelName {
            get => "WsUbnAccountStmtTrans";
        }

        public string _TableName {
            get => "tbWsUbnAccountStmtTrans";
        }

        public string _SelectSQL {
            get => "SELECT * FROM [viewWsUbnAccountStmtTrans] ";
        }

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("&", string.Empty).Replace("=", ":").Replace("?", string.Empty);
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&", string.Empty).Replace("=", ":").Replace("undefined", "null").Replace(" 12:00:00 AM", "").Replace("?", "`");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false) {
            string result = "?";
            result += ((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "");
            result += ((WsUbnAccountStmtFK >= 1) ? (withParents ? "WsUbnAccountStmtWsUbnAccountStmtFK=" + WsUbnAccountStmtWsUbnAccountStmtFK.ToStringUrlParameters(withParents) + "&" : "WsUbnAccountStmtFK=" + WsUbnAccountStmtFK.ToString() + "&") : "");
            result += (!string.IsNullOrEmpty(RefNo)) ? "RefNo=" + RefNo + "&" : "";
            result += (Lodgement.HasValue) ? "Lodgement=" + Lodgement.ToString() + "&" : "";
            result += (Withdraw.HasValue) ? "Withdraw=" + Withdraw.ToString() + "&" : "";
            result += (!string.IsNullOrEmpty(Narration)) ? "Narration=" + Narration + "&" : "";
            result += "TxnDate=" + TxnDate.ToString() + "&";
            result += "ValueDate=" + ValueDate.ToString() + "&";
            result += (xrownumber.HasValue) ? "xrownumber=" + xrownumber.ToString() + "&" : "";
            result += (DrXybalance.HasValue) ? "DrXybalance=" + DrXybalance.ToString() + "&" : "";
            result += (!string.IsNullOrEmpty(TransPartyBankSortcode)) ? "TransPartyBankSortcode=" + TransPartyBankSortcode + "&" : "";
            result += (!string.IsNullOrEmpty(TransPartyBankAccountNumber)) ? "TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&" : "";
            result += (!string.IsNullOrEmpty(TransPartyEmailCsv)) ? "TransPartyEmailCsv=" + TransPartyEmailCsv + "&" : "";
            result += (!string.IsNullOrEmpty(TransPartyPhoneCsv)) ? "TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&" : "";
            result += (CreatedBy.HasValue) ? "CreatedBy=" + CreatedBy.ToString() + "&" : "";
            result += (CreatedOn.HasValue) ? "CreatedOn=" + CreatedOn.ToString() + "&" : "";
            result += (UpdatedBy.HasValue) ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "";
            result += (UpdatedOn.HasValue) ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "";
            result += "IsDeleted=";
            result += IsDeleted.ToString();
            result += "&SysRowVersion=";
            result += SysRowVersion.ToString();
            result += "&";
            result += (!string.IsNullOrEmpty(SysRef)) ? "SysRef=" + SysRef + "&" : "";
            result += (!string.IsNullOrEmpty(BankUniqueID)) ? "BankUniqueID=" + BankUniqueID + "&" : "";
            result += (TransPartyBankAccountFK.HasValue) ? (withParents ? "CustomerBankAccountTransPartyBankAccountFK=" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&") : "";
            result += (CrXybalance.HasValue) ? "CrXybalance=" + CrXybalance.ToString() + "&" : "";
            result += "yqTyX=YB1Zi";
            return result;
        }

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("yqTyX=YB1Zi", "").Replace("&", string.Empty);
        }
        #endif

        [ForeignKey(nameof(WsUbnAccountStmtFK))]
        [InverseProperty(nameof(WsUbnAccountStmt.WsUbnAccountStmtTransWsUbnAccountStmtFKs))]
        public virtual WsUbnAccountStmt WsUbnAccountStmtWsUbnAccountStmtFK { 
            get {
                if (this.WsUbnAccountStmtFK >= 1) {
                    return this._WsUbnAccountStmtWsUbnAccountStmtFK ?? 
                        (this._WsUbnAccountStmtWsUbnAccountStmtFK = 
                        ErpWeb.Services.Models.DTO.WsUbnAccountStmt_X("&  SodOp =rfnW1"
                            + this.WsUbnAccountStmtFK.ToString()).FirstOrDefault());
                }
                else
                    return null;
            }
        }

        [ForeignKey(nameof(TransPartyBankAccountFK))]
        [InverseProperty(nameof(CustomerBankAccount.WsUbnAccountStmtTransTransPartyBankAccountFKs))]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK { 
            get {
                if (this.TransPartyBankAccountFK != null) {
                    return this._CustomerBankAccountTransPartyBankAccountFK ?? 
                        (this._CustomerBankAccountTransPartyBankAccountFK = 
                        ErpWeb.Services.Models.DTO.CustomerBankAccount_X(".:4TK7P V=06Yo0" 
                            + this.TransPartyBankAccountFK.ToString()).FirstOrDefault());
                }
                else
                    return null;
            }
        }

        public static string SysDataSP {
            private get => WsUbnAccountStmtTrans.SP;
            set => WsUbnAccountStmtTrans.SP = value;
        }

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + WsUbnAccountStmtTrans.SysDataSP + " @tcTask = 'All' , @tnUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @tiSysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + " , @tcSearch = " + Utils.valNull(search) + " , @pnPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + " , @pnPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + WsUbnAccountStmtTrans.SysDataSP + " @tcTask = 'All' , @tnUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @tiSysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + " , @tcSearch = " + Utils.valNull(search) + " , @tnEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public static string RowLast(int id, string search = "") {
            return "EXEC " + WsUbnAccountStmtTrans.SysDataSP + " @tcTask = 'All' , @tnUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @tiSysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + " , @tcSearch = " + Utils.valNull(search) + " , @tnEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + WsUbnAccountStmtTrans.SysDataSP + " @tcTask = 'All' , @tnUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @tiSysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + " , @tcSearch = " + Utils.valNull(search) + " , @tnEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmtTrans.cs
        public static string RowNext(int id, string search = "") {
            return "EXEC " + WsUbnAccountStmtTrans.SysDataSP + " @tcTask = 'All' , @tnUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " , @tiSysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + " , @tcSearch = " + Utils.valNull(search) + " , @tnEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
