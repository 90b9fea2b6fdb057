using System.Globalization;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleInspectionPayments_Search
    {
        public VehicleInspectionPayments_Search()
        { 
        
        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleInspectionFK")]
        public int? VehicleInspectionFK_1 { get; set; }
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }
        [Display(Name = "BankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleInspectionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VehicleInspectionFK")]
        public int? VehicleInspectionFK_2 { get; set; }
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }
        [Display(Name = "ValueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_2 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }
        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }
		private string _SysDataSP = "FIVehicleInspectionPayments_Search";
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in VehicleInspectionPayments_Search.cs
        public string Search()
        {
            return " EXEC [" + this.SysDataSP + "] " + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(VehicleInspectionFK_1.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(VehicleInspectionFK_2.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1))+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2))+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1, false)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(), true)+ " ,  " + global::ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(), true);
        }
        #endif
    }
}
