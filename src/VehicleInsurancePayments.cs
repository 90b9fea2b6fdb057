using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web.Mvc;
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Timers;
using System.Web;
using System.Web.Caching;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbVehicleInsurancePayments", Schema = "dbo")]
    public partial class VehicleInsurancePayments
    {
        public VehicleInsurancePayments()
        {
        }
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; }
        [Display(Name = "Vehicle Insurance")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehicleInsuranceVehicleInsuranceFK")]
        public int VehicleInsuranceFK { get; set; }
        #if REPEAT // built in Services.Models.VehicleInsurancePayments.cs
        [InverseProperty("VehicleInsurancePaymentsVehicleInsuranceFKs")]
        [ForeignKey("VehicleInsuranceFK")]
        public virtual VehicleInsurance VehicleInsuranceVehicleInsuranceFK { get { return vehicleInsuranceVehicleInsuranceFK!=null ? vehicleInsuranceVehicleInsuranceFK : (vehicleInsuranceVehicleInsuranceFK = DTO.VehicleInsurance("SELECT * FROM tbVehicleInsurance WHERE EntryID="+VehicleInsuranceFK.ToString()).Result.FirstOrDefault()); } }
        #endif

        [Required()]
        [Display(Name = "Trans Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime TransDate { get; set; }
        [Display(Name = "Value Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? ValueDate { get; set; }
        [Display(Name = "Bank Account")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }
        #if REPEAT // built in Services.Models.VehicleInsurancePayments.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("VehicleInsurancePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK { get { return bankAccountBankAccountFK!=null ? bankAccountBankAccountFK : (bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID="+BankAccountFK.ToString()).Result.FirstOrDefault()); } }
        #endif

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Required()]
        public decimal Amount { get; set; }
        [MaxLength(50)]
        [Required()]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }
        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }
        #if REPEAT // built in Services.Models.VehicleInsurancePayments.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleInsurancePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK == null ? null : currencyCurrencyFK!=null ? currencyCurrencyFK : (currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID="+CurrencyFK.ToString()).Result.FirstOrDefault()); } }
        #endif

        [Display(Name = "Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy { get; set; }
        #if REPEAT // built in Services.Models.VehicleInsurancePayments.cs
        [InverseProperty("VehicleInsurancePaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy { get { return PaidBy == null ? null : customerPaidBy!=null ? customerPaidBy : (customerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID="+PaidBy.ToString()).Result.FirstOrDefault()); } }
        #endif

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        public static string SysDataSP { private get; set; } = "sp_VehicleInsurancePaymentsSysData";
        private VehicleInsurance vehicleInsuranceVehicleInsuranceFK;
        private BankAccount bankAccountBankAccountFK;
        private Currency currencyCurrencyFK;
        private Customer customerPaidBy;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP} @What='sql_ALL',@UserFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionId={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Lang='{search?.Replace("'", "''")}',@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP} @What='FIRST',@UserFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionId={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Lang='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP} @What='LAST',@UserFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionId={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Lang='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP} @What='PREVIOUS',@UserFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionId={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Lang='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP} @What='NEXT',@UserFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionId={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Lang='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }
    } // End of Class
} // End of Namespace
