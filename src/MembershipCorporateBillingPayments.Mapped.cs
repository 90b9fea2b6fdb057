using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

 namespace ErpWeb.Services.Models
 {
    #if REPEAT // built in MembershipCorporateBillingPayments.cs
    [Table("tbMembershipCorporateBillingPayments", Schema = "dbo")]
    #endif
     public partial class MembershipCorporateBillingPayments
     {
        static string sysDataSP = "[sys].pMembershipCorporateBillingPayments";

         //Fields Properties
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [Display(Name="Membership Corporate Billing")]
        [ForeignKey("MembershipCorporateBillingMembershipCorporateBillingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int MembershipCorporateBillingFK { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Trans Date")]
        public DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Value Date")]
        public DateTime? ValueDate { get; set; }

        [Required]
        [Display(Name="Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }

        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Amount")]
        public decimal Amount { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name="Payment Ref")]
        public string PaymentRef { get; set; }

        [MaxLength(50)]
        [Display(Name="Receipt Ref")]
        public string ReceiptRef { get; set; }

        [Display(Name="Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name="Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy { get; set; }


         //Methods

        //Get List

        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    ", @Search = " + Utils.valNull(search) + 
                    ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endif

        //Get Row First
        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    ", @Search = " + Utils.valNull(search) + 
                    ", @Where_EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //Get Row Last
        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    ", @Search = " + Utils.valNull(search) + 
                    ", @Where_EntryID_Reversed = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //Get Row Previous
        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    ", @Search = " + Utils.valNull(search) + 
                    ", @Where_EntryID_Before = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        //Get Row Next
        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    ", @Search = " + Utils.valNull(search) + 
                    ", @Where_EntryID_After = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }


        //Foreign Keys
        #if REPEAT // built in MembershipCorporateBillingPayments.cs
        [InverseProperty("MembershipCorporateBillingPaymentsMembershipCorporateBillingFKs")]
        [ForeignKey("MembershipCorporateBillingFK")]
        public virtual MembershipCorporateBilling MembershipCorporateBillingMembershipCorporateBillingFK
        {
            get
            {
                return _MembershipCorporateBillingMembershipCorporateBillingFK ?? (_MembershipCorporateBillingMembershipCorporateBillingFK = DTO.MembershipCorporateBilling("SELECT TOP 1 * FROM vwMembershipCorporateBillings WHERE EntryId = " + MembershipCorporateBillingFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("MembershipCorporateBillingPaymentsBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT TOP 1 * FROM vwBankAccounts WHERE EntryId = " + BankAccountFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("MembershipCorporateBillingPaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("SELECT TOP 1 * FROM vwCurrencies WHERE EntryId = " + CurrencyFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("MembershipCorporateBillingPaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT TOP 1 * FROM vwCustomers WHERE EntryId = " + PaidBy.ToString()).Result.FirstOrDefault());
            }
        }
        #endif

        private MembershipCorporateBilling _MembershipCorporateBillingMembershipCorporateBillingFK;

        private BankAccount _BankAccountBankAccountFK;

        private Currency _CurrencyCurrencyFK;

        private Customer _CustomerPaidBy;
    }
}
