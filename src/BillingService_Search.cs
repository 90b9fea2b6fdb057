using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.BillingService;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    public partial class BillingService_Search
    {
        #if REPEAT // built in BillingService.ts.cs
        private string _SysDataSP = "BillingService_MasterList";
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BillerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillerFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerFK")]
        public int? BilledCustomerFK_1 { get; set; }
        [Display(Name = "BillDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BillDate_1 { get; set; }
        [Display(Name = "TotalAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalAmount_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BillRef")]
        public string BillRef_1 { get; set; }
        [Display(Name = "BillNotes")]
        [MaxLength(250)]
        public string BillNotes_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "BillDueDate")]
        public DateTime? BillDueDate_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillerFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillerFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillerFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BilledCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledCustomerFK_2 { get; set; }
        [Display(Name = "BillDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillDate_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalAmount")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TotalAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalAmount_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BillRef")]
        public string BillRef_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "BillNotes")]
        public string BillNotes_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "BillDueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BillDueDate_2 { get; set; }


        #if REPEAT // built in BillingService.ts.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in BillingService.ts.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!BillerFK_1.HasValue ? "" : ",@BillerFK_1=" + MyCode.Utils.valNull(BillerFK_1.ToString(), true)) + (!BillerFK_2.HasValue ? "" : ",@BillerFK_2=" + MyCode.Utils.valNull(BillerFK_2.ToString(), true)) + (!BilledCustomerFK_1.HasValue ? "" : ",@BilledCustomerFK_1=" + MyCode.Utils.valNull(BilledCustomerFK_1.ToString(), true)) + (!BilledCustomerFK_2.HasValue ? "" : ",@BilledCustomerFK_2=" + MyCode.Utils.valNull(BilledCustomerFK_2.ToString(), true)) + (!BillDate_1.HasValue ? "" : ",@BillDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillDate_1))) + (!BillDate_2.HasValue ? "" : ",@BillDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillDate_2))) + (!TotalAmount_1.HasValue ? "" : ",@TotalAmount_1=" + MyCode.Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!TotalAmount_2.HasValue ? "" : ",@TotalAmount_2=" + MyCode.Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (BillRef_1 == null ? "" : ",@BillRef_1=" + MyCode.Utils.valNull(BillRef_1, false)) + (BillNotes_1 == null ? "" : ",@BillNotes_1=" + MyCode.Utils.valNull(BillNotes_1, false)) + (!BillDueDate_1.HasValue ? "" : ",@BillDueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillDueDate_1))) + (!BillDueDate_2.HasValue ? "" : ",@BillDueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BillDueDate_2)))
                ;
        }
        #endif
    }

}
