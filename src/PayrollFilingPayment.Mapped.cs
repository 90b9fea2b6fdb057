using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollFilingPayment", Schema = "dbo")]  
    public partial class PayrollFilingPayment
    {

        public PayrollFilingPayment()
        {
        }

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required()]
        [Display(Name = "Payroll Filing")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("PayrollFilingPayrollFilingFK")]
        public int PayrollFilingFK { get; set; }

        [Required()]
        [Display(Name = "Amount Paid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal AmountPaid { get; set; }

        [Required()]
        [Display(Name = "Payment Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime PaymentDate { get; set; }

        [Required()]
        [Display(Name = "Payment Ref")]
        [MaxLength(150)]
        public string PaymentRef { get; set; }

        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private PayrollFiling _payrollFilingPayrollFilingFK;

        [ForeignKey("PayrollFilingFK")]
        [InverseProperty("PayrollFilingPaymentPayrollFilingFKs")]
        public virtual PayrollFiling PayrollFilingPayrollFilingFK
        {
            get
            {
                return _payrollFilingPayrollFilingFK == null ? (_payrollFilingPayrollFilingFK = DTO.PayrollFiling("EntryID|" + this.PayrollFilingFK.ToString()).Result.FirstOrDefault()) : _payrollFilingPayrollFilingFK;
            }
        }



        public static string SysDataSP { private get; set; } = "[dbo].[PayrollFilingPayment_SysData]";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'All', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'RowFirst', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search) + ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'RowLast', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search) + ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
            
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'RowPrevious', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search) + ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
            
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'RowNext', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + MyCode.Utils.valNull(search) + ", @RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollFilingPayment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "PayrollFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PayrollFilingFK_1 { get; set; }

        [Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> AmountPaid_1 { get; set; }

        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> PaymentDate_1 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(150)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "PayrollFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(PayrollFilingFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> PayrollFilingFK_2 { get; set; }

        [Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AmountPaid_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> AmountPaid_2 { get; set; }

        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(PaymentDate_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> PaymentDate_2 { get; set; }

        [Display(Name = "PaymentRef")]
        [MaxLength(150)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        public string SysDataSP { private get; set; } = "[dbo].[PayrollFilingPayment_SysData]";

        #if REPEAT // built in PayrollFilingPayment_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'Search', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + ", @PayrollFilingFK_1 = " + MyCode.Utils.valNull(PayrollFilingFK_1.ToString(), true) + ", @PayrollFilingFK_2 = " + MyCode.Utils.valNull(PayrollFilingFK_2.ToString(), true) + ", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @PaymentDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_1)) + ", @PaymentDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_2)) + ", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1, false) + ", @ReceiptRef_1 = " + MyCode.Utils.valNull(ReceiptRef_1, false);
        }
        #endif
    }
}
