using System.Linq;
#pragma warning disable

namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;
    
    #region VatPayment
    [Table("tbVatPayment", Schema = "dbo")]
    public partial class VatPayment
    {
        public VatPayment()
        {
        }
        
        #region Properties
        
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        public int EntryID { get; set; }
        
        [Display(Name = "Vat Filing")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VatFilingVatFilingFK")]
        public int VatFilingFK { get; set; }
        
        [Display(Name = "Amount Paid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required()]
        [DataType(DataType.Currency)]
        public decimal AmountPaid { get; set; }
        
        [Display(Name = "Payment Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required()]
        [DataType(DataType.Date)]
        public System.DateTime PaymentDate { get; set; }
        
        [Display(Name = "Payment Ref")]
        [MaxLength(150)]
        [Required()]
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
        public Nullable<System.DateTime> CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        #if REPEAT // built in VatPayment.cs
        [InverseProperty("VatPaymentVatFilingFKs")]
        [ForeignKey("VatFilingFK")]
        public virtual ErpWeb.Services.Models.VatFiling VatFilingVatFilingFK
        {
            get { return _VatFilingVatFilingFK ?? (_VatFilingVatFilingFK = DTO.VatFiling("SELECT * FROM tbVatFiling WHERE EntryID=" + VatFilingFK.ToString()).Result.FirstOrDefault()); }
        }
        #endif
        private ErpWeb.Services.Models.VatFiling _VatFilingVatFilingFK;
        #endregion
        
        public static string SysDataSP { private get; set; } = "rptVatPayment";
        
        #if REPEAT // built in VatPayment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @filter = " + MyCode.Utils.valNull(search) +
            ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif
        
        #if REPEAT // built in VatPayment.cs
        public static string RowFirst(int id, string search = "") =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @filter = " + MyCode.Utils.valNull(search) +
            ", @first = " + id.ToString(CultureInfo.InvariantCulture);
        #endif
        
        #if REPEAT // built in VatPayment.cs
        public static string RowLast(int id, string search = "") =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @filter = " + MyCode.Utils.valNull(search) +
            ", @last = " + id.ToString(CultureInfo.InvariantCulture);
        #endif
        
        #if REPEAT // built in VatPayment.cs
        public static string RowPrevious(int id, string search = "") =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @filter = " + MyCode.Utils.valNull(search) +
            ", @prev = " + id.ToString(CultureInfo.InvariantCulture);
        #endif
        
        #if REPEAT // built in VatPayment.cs
        public static string RowNext(int id, string search = "") =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @filter = " + MyCode.Utils.valNull(search) +
            ", @next = " + id.ToString(CultureInfo.InvariantCulture);
        #endif
    }
    #endregion
    
    #region VatPayment_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VatPayment_Search
    {
        public VatPayment_Search()
        {
        }
        
        #region Search Properties
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        
        [Display(Name = "VatFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> VatFilingFK_1 { get; set; }
        
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> AmountPaid_1 { get; set; }
        
        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> PaymentDate_1 { get; set; }
        
        [Display(Name = "PaymentRef")]
        [MaxLength(150)]
        public string PaymentRef_1 { get; set; }
        
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        
        [Display(Name = "VatFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VatFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> VatFilingFK_2 { get; set; }
        
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> AmountPaid_2 { get; set; }
        
        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> PaymentDate_2 { get; set; }
        
        [Display(Name = "PaymentRef")]
        [MaxLength(150)]
        public string PaymentRef_2 { get; set; }
        
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }
        
        #endregion

        public string SysDataSP { private get; set; } = "rptVatPayment";
        #if REPEAT // built in VatPayment.cs
        public string Search() =>
            "exec " + SysDataSP +
            " @user = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @session = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) +
            ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) +
            ", @VatFilingFK_1 = " + MyCode.Utils.valNull(VatFilingFK_1.ToString(), true) +
            ", @VatFilingFK_2 = " + MyCode.Utils.valNull(VatFilingFK_2.ToString(), true) +
            ", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
            ", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
            ", @PaymentDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_1)) +
            ", @PaymentDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_2)) +
            ", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1, false) +
            ", @ReceiptRef_1 = " + MyCode.Utils.valNull(ReceiptRef_1, false);
        #endif
    }
    #endregion
}
#pragma warning restore
