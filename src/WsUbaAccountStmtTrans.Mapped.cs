using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsUbaAccountStmtTrans", Schema = "dbo")]
    public partial class WsUbaAccountStmtTrans
    {
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Ws Uba Account Stmt")]
        [ForeignKey("WsUbaAccountStmtWsUbaAccountStmtFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int WsUbaAccountStmtFK { get; set; }


        [Required]
        [Display(Name = "Ref Number")]
        [MaxLength(50)]
        public string RefNumber { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Posted")]
        public DateTime DatePosted { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Tran Date Time")]
        public DateTime? TranDateTime { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Dr Amount")]
        public decimal? DrAmount { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Cr Amount")]
        public decimal? CrAmount { get; set; }

        [MaxLength(150)]
        [Display(Name = "Narration")]
        [Required]
        public string Narration { get; set; }

        [Display(Name = "Transaction Type")]
        [Required]
        [MaxLength(10)]
        public string TransactionType { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Dr Balance After Transaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalanceAfterTransaction { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Cr Balance After Transaction")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalanceAfterTransaction { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int? Id { get; set; }

        [Display(Name = "Part Tran Type")]
        [MaxLength(10)]
        public string PartTranType { get; set; }

        [Display(Name = "Tran Snum")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TranSnum { get; set; }

        [MaxLength(10)]
        [Display(Name = "Tran Sub Type")]
        public string TranSubType { get; set; }

        [Display(Name = "Trans Party Bank Sortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode { get; set; }

        [MaxLength(50)]
        [Display(Name = "Trans Party Bank Account Number")]
        public string TransPartyBankAccountNumber { get; set; }

        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        [RegularExpression(@"^\s*[^@\s,]+@[^@\s,]+\.[^@\s,]+\s*(,\s*[^@\s,]+@[^@\s,]+\.[^@\s,]+\s*)*$", ErrorMessage = "Invalid Email Address")]
        [Display(Name = "Trans Party Email Csv")]
        public string TransPartyEmailCsv { get; set; }

        [Display(Name = "Trans Party Phone Csv")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string TransPartyPhoneCsv { get; set; }

        [MaxLength(100)]
        [Display(Name = "Bank Unique ID")]
        public string BankUniqueID { get; set; }

        [Display(Name = "Trans Party Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TransPartyBankAccountFK { get; set; }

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

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "WsUbaAccountStmtTrans"; } }
        public string _TableName { get { return "tbWsUbaAccountStmtTrans"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsUbaAccountStmtTrans] "; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]")
                .Replace("=", ":").Replace(";;", "\"").Replace(";", ",");
        }
        #if REPEAT // built in WsUbaAccountStmtTrans.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + "EntryID=" + (this.EntryID < 1 ? "0" : this.EntryID.ToString()) + "&" + (this.WsUbaAccountStmtFK < 1 ? "" : withParents ? "WsUbaAccountStmtFK=" + "{" + this.WsUbaAccountStmtWsUbaAccountStmtFK.ToStringUrlParameters(withParents) + "}&" : "WsUbaAccountStmtFK=" + this.WsUbaAccountStmtFK.ToString() + "&") + "RefNumber=" + (string.IsNullOrEmpty(this.RefNumber) ? "" : this.RefNumber) + "&"  + "DatePosted=" + this.DatePosted.ToString() + "&"  + "TranDateTime=" + (!this.TranDateTime.HasValue ? "" : this.TranDateTime.ToString()) + "&"  + "ValueDate=" + (!this.ValueDate.HasValue ? "" : this.ValueDate.ToString()) + "&"  + "DrAmount=" + (!this.DrAmount.HasValue ? "" : this.DrAmount.ToString()) + "&"  + "CrAmount=" + (!this.CrAmount.HasValue ? "" : this.CrAmount.ToString()) + "&"  + "Narration=" + (string.IsNullOrEmpty(this.Narration) ? "" : this.Narration) + "&"  + "TransactionType=" + (string.IsNullOrEmpty(this.TransactionType) ? "" : this.TransactionType) + "&"  + "DrBalanceAfterTransaction=" + (!this.DrBalanceAfterTransaction.HasValue ? "" : this.DrBalanceAfterTransaction.ToString()) + "&"  + "CrBalanceAfterTransaction=" + (!this.CrBalanceAfterTransaction.HasValue ? "" : this.CrBalanceAfterTransaction.ToString()) + "&"  + "Id=" + (!this.Id.HasValue ? "" : this.Id.ToString()) + "&"  + "PartTranType=" + (string.IsNullOrEmpty(this.PartTranType) ? "" : this.PartTranType) + "&"  + "TranSnum=" + (!this.TranSnum.HasValue ? "" : this.TranSnum.ToString()) + "&"  + "TranSubType=" + (string.IsNullOrEmpty(this.TranSubType) ? "" : this.TranSubType) + "&"  + "TransPartyBankSortcode=" + (string.IsNullOrEmpty(this.TransPartyBankSortcode) ? "" : this.TransPartyBankSortcode) + "&"  + "TransPartyBankAccountNumber=" + (string.IsNullOrEmpty(this.TransPartyBankAccountNumber) ? "" : this.TransPartyBankAccountNumber) + "&"  + "TransPartyEmailCsv=" + (string.IsNullOrEmpty(this.TransPartyEmailCsv) ? "" : this.TransPartyEmailCsv) + "&"  + "TransPartyPhoneCsv=" + (string.IsNullOrEmpty(this.TransPartyPhoneCsv) ? "" : this.TransPartyPhoneCsv) + "&"  + "BankUniqueID=" + (string.IsNullOrEmpty(this.BankUniqueID) ? "" : this.BankUniqueID) + "&" + (!this.TransPartyBankAccountFK.HasValue ? "" : withParents ? "TransPartyBankAccountFK=" + "{" + this.CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "}&" : "TransPartyBankAccountFK=" + this.TransPartyBankAccountFK.ToString() + "&") + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "&"  + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "&"  + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "&"  + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "&" + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"  + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef) + "&" + "}";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        //Reference Fields: Populated on Demand
        
        [InverseProperty("WsUbaAccountStmtTransWsUbaAccountStmtFKs")]
        [ForeignKey("WsUbaAccountStmtFK")]
        public virtual WsUbaAccountStmt WsUbaAccountStmtWsUbaAccountStmtFK
        {
            get
            {
                if (this.WsUbaAccountStmtFK < 1) return null;
                if (_wsUbaAccountStmt == null) _wsUbaAccountStmt = DTO.WsUbaAccountStmt_X("SELECT * FROM tbWsUbaAccountStmt WHERE EntryID = " + this.WsUbaAccountStmtFK.ToString()).FirstOrDefault();
                return _wsUbaAccountStmt;
            }
        }private WsUbaAccountStmt _wsUbaAccountStmt;
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsUbaAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                if (this.TransPartyBankAccountFK == null) return null;
                if (_customerBankAccount == null) _customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.TransPartyBankAccountFK.ToString()).FirstOrDefault();
                return _customerBankAccount;
            }
        }private CustomerBankAccount _customerBankAccount;

        public static string SysDataSP { private get; set; } = "dbo.sp_WsUbaAccountStmtTrans"; //just in case you need to change schema or db at runtime

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @OpCode='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #if REPEAT // built in WsUbaAccountStmtTrans.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @OpCode='RowFirst', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @OpCode='RowLast', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @OpCode='RowPrevious', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @OpCode='RowNext', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

    }
}
