using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #region Main Model
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledPreviousYearsArrears_Search
    {
        public BilledPreviousYearsArrears_Search()
        { }

        #region Properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? EntryID_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
        [Display(Name = "CustomerFK")]
		public int? CustomerFK_1
        {
            get;
            set;
        }

        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? BillItemFK_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
        [Display(Name = "pYear")]
		public short? pYear_1
        {
            get;
            set;
        }

        [Display(Name = "pMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public byte? pMonth_1
        {
            get;
            set;
        }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]           
		public decimal? Amount_1
        {
            get;
            set;
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? CurrencyFK_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
        [Display(Name = "BilledPropertyFK")]
		public int? BilledPropertyFK_1
        {
            get;
            set;
        }

        [Display(Name = "BilledMeterFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? BilledMeterFK_1
        {
            get;
            set;
        }

        [Display(Name = "BilledVehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? BilledVehicleFK_1
        {
            get;
            set;
        }

        [Display(Name = "BilledCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
		public int? BilledCustomerFK_1
        {
            get;
            set;
        }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]           
		public string WebGUID_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
        [Display(Name = "IcePaymentFK")]
		public int? IcePaymentFK_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]           
        [Display(Name = "BillHeaderFK")]
		public int? BillHeaderFK_1
        {
            get;
            set;
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2
        {
            get;
            set;
        }

        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillItemFK_2
        {
            get;
            set;
        }

        [Display(Name = "pYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pYear_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public short? pYear_2
        {
            get;
            set;
        }

        [Display(Name = "pMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pMonth_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? pMonth_2
        {
            get;
            set;
        }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2
        {
            get;
            set;
        }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledPropertyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledPropertyFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledMeterFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledMeterFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledMeterFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledVehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledVehicleFK_2
        {
            get;
            set;
        }

        [Display(Name = "BilledCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledCustomerFK_2
        {
            get;
            set;
        }

        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_2
        {
            get;
            set;
        }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2
        {
            get;
            set;
        }

        [Display(Name = "BillHeaderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillHeaderFK_2
        {
            get;
            set;
        }
        #endregion

        // Data Source
        string _SysDataSP = "Billing_BilledPreviousYearsArrears_Select";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region Search Options
        #if REPEAT // built in BilledPreviousYearsArrears_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
 + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
 + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
 + (!CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
 + (!CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
 + (!BillItemFK_1.HasValue ? "" : ",@BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true))
 + (!BillItemFK_2.HasValue ? "" : ",@BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true))
 + (!pYear_1.HasValue ? "" : ",@pYear_1=" + Utils.valNull(pYear_1.ToString(), true))
 + (!pYear_2.HasValue ? "" : ",@pYear_2=" + Utils.valNull(pYear_2.ToString(), true))
 + (!pMonth_1.HasValue ? "" : ",@pMonth_1=" + Utils.valNull(pMonth_1.ToString(), true))
 + (!pMonth_2.HasValue ? "" : ",@pMonth_2=" + Utils.valNull(pMonth_2.ToString(), true))
 + (!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
 + (!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
 + (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
 + (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
 + (!BilledPropertyFK_1.HasValue ? "" : ",@BilledPropertyFK_1=" + Utils.valNull(BilledPropertyFK_1.ToString(), true))
 + (!BilledPropertyFK_2.HasValue ? "" : ",@BilledPropertyFK_2=" + Utils.valNull(BilledPropertyFK_2.ToString(), true))
 + (!BilledMeterFK_1.HasValue ? "" : ",@BilledMeterFK_1=" + Utils.valNull(BilledMeterFK_1.ToString(), true))
 + (!BilledMeterFK_2.HasValue ? "" : ",@BilledMeterFK_2=" + Utils.valNull(BilledMeterFK_2.ToString(), true))
 + (!BilledVehicleFK_1.HasValue ? "" : ",@BilledVehicleFK_1=" + Utils.valNull(BilledVehicleFK_1.ToString(), true))
 + (!BilledVehicleFK_2.HasValue ? "" : ",@BilledVehicleFK_2=" + Utils.valNull(BilledVehicleFK_2.ToString(), true))
 + (!BilledCustomerFK_1.HasValue ? "" : ",@BilledCustomerFK_1=" + Utils.valNull(BilledCustomerFK_1.ToString(), true))
 + (!BilledCustomerFK_2.HasValue ? "" : ",@BilledCustomerFK_2=" + Utils.valNull(BilledCustomerFK_2.ToString(), true))
 + (WebGUID_1 == null ? "" : ",@WebGUID_1=" + Utils.valNull(WebGUID_1, false))
 + (!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
 + (!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
 + (!BillHeaderFK_1.HasValue ? "" : ",@BillHeaderFK_1=" + Utils.valNull(BillHeaderFK_1.ToString(), true))
 + (!BillHeaderFK_2.HasValue ? "" : ",@BillHeaderFK_2=" + Utils.valNull(BillHeaderFK_2.ToString(), true))
;

        }
        #endif
        #endregion
    }
    #endregion
}
