using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbBillBoardBookingPayment", Schema = "dbo")]
    public partial class BillBoardBookingPayment
    {
        public BillBoardBookingPayment() { }

        private static string _SysDataSP = "spBillBoardBookingPaymentData ";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        #endif



        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Bill Board Booking")]
        [Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("BillBoardBookingBillBoardBookingFK")]
        public int BillBoardBookingFK { get; set; }
        #endif



        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Amount Paid"), Required, DataType(DataType.Currency)]
        public decimal AmountPaid { get; set; }
        #endif



        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Currency"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }
        #endif


        #if REPEAT // built in BillBoardBookingPayment.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Trans Date"), Required, DataType(DataType.Date)]
        public DateTime TransDate { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Value Date"), DataType(DataType.Date)]
        public DateTime? ValueDate { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment.cs (as int?)
        [Display(Name = "Bank Account"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }
        #endif
        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Payment Ref"), MaxLength(50), Required]
        public string PaymentRef { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Receipt Ref"), MaxLength(50)]
        public string ReceiptRef { get; set; }
        #endif

        #if REPEAT // built in BillBoardBookingPayment.cs
        [Display(Name = "Paid By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy { get; set; }
        #endif


        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #if REPEAT // built in BillBoardBookingPayment.cs
        [ForeignKey("BillBoardBookingFK"), InverseProperty("BillBoardBookingPaymentBillBoardBookingFKs")]
        public virtual BillBoardBooking BillBoardBookingBillBoardBookingFK
        {
            get { return _BillBoardBookingBillBoardBookingFK ?? (_BillBoardBookingBillBoardBookingFK = DTO.BillBoardBooking("and lgBillBoardBookingEntry = " + BillBoardBookingFK.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        private BillBoardBooking _BillBoardBookingBillBoardBookingFK;


        #if REPEAT // built in BillBoardBookingPayment.cs
        [ForeignKey("CurrencyFK"), InverseProperty("BillBoardBookingPaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return CurrencyFK == null ? null : (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("and lgCurrencyEntry = " + CurrencyFK.ToString()).Result.FirstOrDefault())); }
        }
        #endif
        private Currency _CurrencyCurrencyFK;


        #if REPEAT // built in BillBoardBookingPayment.cs
        [ForeignKey("BankAccountFK"), InverseProperty("BillBoardBookingPaymentBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("and lgBankAccountEntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        private BankAccount _BankAccountBankAccountFK;
        #if REPEAT // built in BillBoardBookingPayment.cs
        [ForeignKey("PaidBy"), InverseProperty("BillBoardBookingPaymentPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get { return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("and lgCustomerEntryID = " + PaidBy.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        private Customer _CustomerPaidBy;


        #if REPEAT // built in BillBoardBookingPayment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'First'," + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'Last'," + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'Previous'," + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'Next'," + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }
}
