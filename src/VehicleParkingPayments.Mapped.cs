using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleParkingPayments",Schema ="dbo")]
    public partial class VehicleParkingPayments
    {
        public VehicleParkingPayments(){}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Vehicle Parking")]
        [ForeignKey("VehicleParkingVehicleParkingFK")]
        public int VehicleParkingFK { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode =true)]
        [Display(Name = "Trans Date")]
        public DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Value Date")]
        public DateTime? ValueDate { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Bank Account")]
        public int BankAccountFK { get; set; }

        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal Amount { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Paid By")]
        public int? PaidBy { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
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
        public String SysRef { get; set; }


        private VehicleParking _VehicleParkingVehicleParkingFK;
        #if REPEAT // built in VehicleParkingPayments.cs
        [ForeignKey(nameof(VehicleParkingFK))]
        [InverseProperty("VehicleParkingPaymentsVehicleParkingFKs")]
        public virtual VehicleParking VehicleParkingVehicleParkingFK 
        {
          get => _VehicleParkingVehicleParkingFK ?? (_VehicleParkingVehicleParkingFK = DTO.VehicleParking("SELECT * FROM tbVehicleParking WHERE EntryID = " + VehicleParkingFK).Result.FirstOrDefault());
        }
        #endif

        private BankAccount _BankAccountBankAccountFK;
        #if REPEAT // built in VehicleParkingPayments.cs
        [ForeignKey(nameof(BankAccountFK))]
        [InverseProperty("VehicleParkingPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK 
        { 
          get => _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK).Result.FirstOrDefault());
        }
        #endif

        private Currency _CurrencyCurrencyFK;
        #if REPEAT // built in VehicleParkingPayments.cs
        [ForeignKey(nameof(CurrencyFK))]
        [InverseProperty("VehicleParkingPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK 
        {
          get => CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).Result.FirstOrDefault());
        }
        #endif


        private Customer _CustomerPaidBy;
        #if REPEAT // built in VehicleParkingPayments.cs
        [ForeignKey(nameof(PaidBy))]
        [InverseProperty("VehicleParkingPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy 
        {
           get => PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy).Result.FirstOrDefault());
        }
        #endif


        static  string sys;
        public static string SysDataSP
        {
            private get
            {
                return sys;
            }
            set
            {
                sys = value;
            }       
        }

        #if REPEAT // built in VehicleParkingPayments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 1" +
                              ",@UserFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                              ",@SessionFK =" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                              ",@search=" + Utils.valNull(search) + ""+
                              ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ""+
                              ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""
                              ;
        }
        #endif

        #if REPEAT // built in VehicleParkingPayments.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 1" +
                              ",@UserFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                              ",@SessionFK =" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                              ",@search=" + Utils.valNull(search) + "" +
                              ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
                              ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 2" +
                              ",@UserFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                              ",@SessionFK =" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                              ",@search=" + Utils.valNull(search) + "" +
                              ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
                              ;
        }
        public static string RowPrevious(int id, string search = "") 
        {
            return "exec " + SysDataSP + " 3" +
                              ",@UserFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                              ",@SessionFK =" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                              ",@search=" + Utils.valNull(search) + "" +
                              ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
                              ;
        }
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " 4" +
                              ",@UserFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                              ",@SessionFK =" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                              ",@search=" + Utils.valNull(search) + "" +
                              ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
                              ;
        }
        #endif
    }
}
