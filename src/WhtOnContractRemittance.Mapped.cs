#pragma warning disable 1591

using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbWhtOnContractRemittance", Schema = "dbo")]
	public partial class WhtOnContractRemittance
	{
		public WhtOnContractRemittance()
        {
        }

        static private string _SysDataSP = "sptbWhtOnContractRemittance";
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get
            {
                return _SysDataSP;
            }

        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + WhtOnContractRemittance.SysDataSP + " @WhoDunnit=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Pageno=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in WhtOnContractRemittance.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + WhtOnContractRemittance.SysDataSP + " @WhoDunnit=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ControlIndex=1, @ControlID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WhtOnContractRemittance.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + WhtOnContractRemittance.SysDataSP + " @WhoDunnit=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ControlIndex=2, @ControlID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WhtOnContractRemittance.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + WhtOnContractRemittance.SysDataSP + " @WhoDunnit=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ControlIndex=3, @ControlID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowNext(int id, string search = "")
        {
            return "exec " + WhtOnContractRemittance.SysDataSP + " @WhoDunnit=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @ControlIndex=4, @ControlID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        
        [Display(Name = "Wht On Contract")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WhtOnContractWhtOnContractFK")]        
        public int WhtOnContractFK { get; set; }

        
        [Display(Name = "Amount Paid")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal AmountPaid { get; set; }

        
        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK { get; set; }

        
        [Display(Name = "Trans Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime TransDate { get; set; }

        
        [Display(Name = "Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ValueDate { get; set; }

        
        [Display(Name = "Bank Account")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }

        [Display(Name = "Payment Ref")]
        [Required]
        [MaxLength(50)]
        public string PaymentRef { get; set; }

        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        
        [Display(Name = "Paid By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PaidBy { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in WhtOnContractRemittance.cs
        [ForeignKey("WhtOnContractFK")]
        [InverseProperty("WhtOnContractRemittanceWhtOnContractFKs")]
        public virtual WhtOnContract WhtOnContractWhtOnContractFK
        { 
            get
            {
                if (_WhtOnContractWhtOnContractFK == null)
                {
                    _WhtOnContractWhtOnContractFK = ErpWeb.Services.Models.DTO.WhtOnContract("SELECT * FROM tbWhtOnContract WHERE tbWhtOnContract.EntryID=" + this.WhtOnContractFK.ToString()).Result.FirstOrDefault();
                }
                return _WhtOnContractWhtOnContractFK;
            }
        }
        #endif
        private WhtOnContract _WhtOnContractWhtOnContractFK;
        
        
        #if REPEAT // built in WhtOnContractRemittance.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("WhtOnContractRemittanceCurrencyFKs")]
        public virtual ErpWeb.Services.Models.Currency CurrencyCurrencyFK
        { 
            get
            {
                if (_CurrencyCurrencyFK == null && this.CurrencyFK.HasValue)
                {
                    _CurrencyCurrencyFK = ErpWeb.Services.Models.DTO.Currency("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID=" + this.CurrencyFK.ToString()).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }
        #endif
        private ErpWeb.Services.Models.Currency _CurrencyCurrencyFK;
        
        
        #if REPEAT // built in WhtOnContractRemittance.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("WhtOnContractRemittanceBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        { 
            get
            {
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK = ErpWeb.Services.Models.DTO.BankAccount("SELECT * FROM tbBankAccount WHERE tbBankAccount.EntryID=" + this.BankAccountFK.ToString()).Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
        }
        #endif
        private BankAccount _BankAccountBankAccountFK;
        
        
        #if REPEAT // built in WhtOnContractRemittance.cs
        [ForeignKey("PaidBy")]
        [InverseProperty("WhtOnContractRemittancePaidBys")]
        public virtual Customer CustomerPaidBy
        { 
            get
            {
                if (_CustomerPaidBy == null && this.PaidBy.HasValue)
                {
                    _CustomerPaidBy = ErpWeb.Services.Models.DTO.Customer("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + this.PaidBy.ToString()).Result.FirstOrDefault();
                }
                return _CustomerPaidBy;
            }
        }
        #endif
        private Customer _CustomerPaidBy;
	}
}
#pragma warning restore 1591
