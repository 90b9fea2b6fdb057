#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;
	using ErpWeb.Services.MyCode;
	
	[Table("tbWsAccessAccountStmtTrans", Schema="dbo")]
    public partial class WsAccessAccountStmtTrans
    {
        public WsAccessAccountStmtTrans()
        {
        }
    
        private static string SysDataSpX = "dbPortal.dbo.GetWsAccessAccountStmtTrans"; 
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }
    	
    	    	
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Ws Access Account Stmt")]
        [ForeignKey("WsAccessAccountStmtWsAccessAccountStmtFK")]
        public int WsAccessAccountStmtFK { get; set; }        
    	
    	
        [MaxLength(50)]
        [Required]
        [Display(Name="Trn Ref No")]
        public string TrnRefNo { get; set; }        
    	    	
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Tran Amount")]
        public decimal TranAmount { get; set; }        
    	    	
        [MaxLength(10)]
        [Required]
        [Display(Name="Dr Cr Ind")]
        public string DrCrInd { get; set; }        
    	    	
        [MaxLength(150)]
        [Required]
        [Display(Name="Tran Narration")]
        public string TranNarration { get; set; }        
    	
    	    	
        [Display(Name="Posted Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [Required]
        [DataType(DataType.Date)]
        public DateTime PostedDate { get; set; }        
    	
    	    	
        [Required]
        [Display(Name="Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [DataType(DataType.Date)]
        public DateTime ValueDate { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [Display(Name="Dr Available Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance { get; set; }        
    	    	
        [Display(Name="Trans Party Bank Sortcode")]
        [MaxLength(50)]
        public string TransPartyBankSortcode { get; set; }        
    	    	
        [MaxLength(50)]
        [Display(Name="Trans Party Bank Account Number")]
        public string TransPartyBankAccountNumber { get; set; }        
    	    	
        [Display(Name="Trans Party Email Csv")]
        [MaxLength(800)]
        [RegularExpression(@"^\s*[^@\s,]+@[^@\s,]+(\s*,\s*[^@\s,]+@[^@\s,]+)*\s*$", ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        public string TransPartyEmailCsv { get; set; }        
    	    	
        [Display(Name="Trans Party Phone Csv")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string TransPartyPhoneCsv { get; set; }        
    	
    	    	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }        
    	
    	    	
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn { get; set; }        
    	
    	    	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }        
    	
    	    	
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn { get; set; }        
    	
    	    	
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }        
    	
    	    	
        [HiddenInput]
        [Display(Name="Sys Row Version")] 
        public long SysRowVersion { get; set; }                
    	    	
        [MaxLength(150)]
        [Display(Name="Sys Ref")] 
        public string SysRef { get; set; }        
    	    	
        [MaxLength(100)]
        [Display(Name="Bank Unique ID")] 
        public string BankUniqueID { get; set; }        
    	    	
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Trans Party Bank Account")]
        public int? TransPartyBankAccountFK { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [Display(Name="Dr Acct Opening Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAcctOpeningBalance { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Cr Acct Opening Balance")]
        public decimal? CrAcctOpeningBalance { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [Display(Name="Cr Available Balance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Dr Closing Balance")]
        public decimal? DrClosingBalance { get; set; }        
    	    	
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Cr Closing Balance")]
        public decimal? CrClosingBalance { get; set; }        
    	    	

    	public string _ModelName { get { return "WsAccessAccountStmtTrans"; } }
    
        public string _TableName { get { return "tbWsAccessAccountStmtTrans"; } }
    
        public string _SelectSQL { get { return "SELECT *, cast(1 as bit) As Active"; } }
	
		public override string ToString() 
		{
			return ToStringUrlParameters(false).Replace(@"?", @"").Replace(@"&", @", ").Replace(@"%2F", @"");
		}
	
		#if REPEAT // built in WsAccessAccountStmtTrans.cs
		public string ToStringJson(bool withParents = true) 
		{
			return ToStringUrlParameters(withParents).Replace(@"?", @"").Replace(@"&", @", ").Replace(@"""", @"\""").Replace(@"'", @"\'").Replace(@"""", @"'");
		}
		#endif
	
		#if REPEAT // built in WsAccessAccountStmtTrans.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +					 
						 "?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) +
						(WsAccessAccountStmtFK < 1 ? "" : withParents ?
							"&WsAccessAccountStmtFK=" + WsAccessAccountStmtWsAccessAccountStmtFK.ToStringUrlParameters(withParents) + ""	: "&WsAccessAccountStmtFK=" + WsAccessAccountStmtFK.ToString()) +
						(string.IsNullOrEmpty(TrnRefNo) ? "" : "&TrnRefNo=" + TrnRefNo) +
						(TranAmount == 0.0M ? "" : "&TranAmount=" + TranAmount.ToString()) +
						(string.IsNullOrEmpty(DrCrInd) ? "" : "&DrCrInd=" + DrCrInd) +
						(string.IsNullOrEmpty(TranNarration) ? "" : "&TranNarration=" + TranNarration) +
						"&PostedDate=" + PostedDate.ToString() +
						"&ValueDate=" + ValueDate.ToString() +
						(!DrAvailableBalance.HasValue ? "" : "&DrAvailableBalance=" + DrAvailableBalance.ToString()) +
						(string.IsNullOrEmpty(TransPartyBankSortcode) ? "" : "&TransPartyBankSortcode=" + TransPartyBankSortcode) +
						(string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "" : "&TransPartyBankAccountNumber=" + TransPartyBankAccountNumber) +
						(string.IsNullOrEmpty(TransPartyEmailCsv) ? "" : "&TransPartyEmailCsv=" + TransPartyEmailCsv) +
						(string.IsNullOrEmpty(TransPartyPhoneCsv) ? "" : "&TransPartyPhoneCsv=" + TransPartyPhoneCsv) +
						(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString()) +
						(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString()) +
						(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) +
						(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) +
						"&IsDeleted=" + IsDeleted +
						"&SysRowVersion=" + SysRowVersion +
						(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef) +
						(string.IsNullOrEmpty(BankUniqueID) ? "" : "&BankUniqueID=" + BankUniqueID) +
						(!TransPartyBankAccountFK.HasValue ? "" : withParents ?
							"&TransPartyBankAccountFK=" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + ""	: "&TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString()) +
						(!DrAcctOpeningBalance.HasValue ? "" : "&DrAcctOpeningBalance=" + DrAcctOpeningBalance.ToString()) +
						(!CrAcctOpeningBalance.HasValue ? "" : "&CrAcctOpeningBalance=" + CrAcctOpeningBalance.ToString()) +
						(!CrAvailableBalance.HasValue ? "" : "&CrAvailableBalance=" + CrAvailableBalance.ToString()) +
						(!DrClosingBalance.HasValue ? "" : "&DrClosingBalance=" + DrClosingBalance.ToString()) +
						(!CrClosingBalance.HasValue ? "" : "&CrClosingBalance=" + CrClosingBalance.ToString()) +
			"";
		}
		#endif
	
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(@"?", @"").Replace(@"""", @"").Replace(@"&", @"");
		}
		
		[ForeignKey("WsAccessAccountStmtFK")]
		[InverseProperty("WsAccessAccountStmtTransWsAccessAccountStmtFKs")]
        public virtual WsAccessAccountStmt WsAccessAccountStmtWsAccessAccountStmtFK
        {
            get
            {
                return WsAccessAccountStmtFK < 1 ? null : _WsAccessAccountStmtWsAccessAccountStmtFK ?? (_WsAccessAccountStmtWsAccessAccountStmtFK = DTO.WsAccessAccountStmt_X(@"SELECT * FROM tbWsAccessAccountStmt WHERE tbWsAccessAccountStmt.EntryID = " + WsAccessAccountStmtFK.ToString()).FirstOrDefault());
            }
        }
        private WsAccessAccountStmt _WsAccessAccountStmtWsAccessAccountStmtFK;
        [InverseProperty("WsAccessAccountStmtTransTransPartyBankAccountFKs")]
        [ForeignKey("TransPartyBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                return !TransPartyBankAccountFK.HasValue ? null : _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID = " + TransPartyBankAccountFK.ToString()).FirstOrDefault());
            }
        }
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;
    	    	
    	public static string SysDataSP
		{
			private get { return SysDataSpX; }
			set { SysDataSpX = value; }
		} 	
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @" @UserID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	}
		
		public static string RowFirst(int id, string search="")
		{
			return @"EXEC " + SysDataSP + @" @UserID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @MoveTo = 'F', @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	}
		
		public static string RowLast(int id, string search="")
		{
			return @"EXEC " + SysDataSP + @" @UserID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @MoveTo = 'L', @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	}
		
		public static string RowPrevious(int id, string search="")
		{
			return @"EXEC " + SysDataSP + @" @UserID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @MoveTo = 'P', @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	}
		
		public static string RowNext(int id, string search="")
		{
			return @"EXEC " + SysDataSP + @" @UserID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @MoveTo = 'N', @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    	}
	}
}
#pragma warning restore 1591
