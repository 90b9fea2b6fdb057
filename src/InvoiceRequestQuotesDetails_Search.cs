using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotesDetails_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_1{ get; set; }

        [Display(Name = "InvoiceRequestQuotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? InvoiceRequestQuotesFK_1{ get; set; }

        [Display(Name = "InvoiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? InvoiceItemFK_1{ get; set; }

        [Display(Name = "UnitPrice")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public System.Decimal? UnitPrice_1{ get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? Quantity_1{ get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? UnitsOfMeasureFK_1{ get; set; }

        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? ApprovedBy_1{ get; set; }

        [Display(Name = "DateApproved")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public System.DateTime? DateApproved_1{ get; set; }

        [Display(Name = "IsApprovalComplete")]
        public System.Boolean? IsApprovalComplete_1{ get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_2{ get; set; }

        [Display(Name = "InvoiceRequestQuotesFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceRequestQuotesFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? InvoiceRequestQuotesFK_2{ get; set; }

        [Display(Name = "InvoiceItemFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? InvoiceItemFK_2{ get; set; }

        [Display(Name = "UnitPrice")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UnitPrice_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [DataType(DataType.Currency)]
        public System.Decimal? UnitPrice_2{ get; set; }

        [Display(Name = "Quantity")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? Quantity_2{ get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? UnitsOfMeasureFK_2{ get; set; }

        [Display(Name = "ApprovedBy")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? ApprovedBy_2{ get; set; }

        [Display(Name = "DateApproved")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateApproved_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public System.DateTime? DateApproved_2{ get; set; }

        [Display(Name = "IsApprovalComplete")]
        public System.Boolean? IsApprovalComplete_2{ get; set; }

        private string _SysDataSP = "p_InvoiceRequestQuotesDetailsSearch";
        public string SysDataSP{
            private get { return _SysDataSP; }
            set {  _SysDataSP = value; }
        }

        #if REPEAT // built in InvoiceRequestQuotesDetails.cs
        public string Search()
        {

            return " exec " + SysDataSP + 
				" " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
				" , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 == null ? "" :  " , @x_EntryID_1="  + Utils.valNull(EntryID_1.ToString(), true) ) +
                ( EntryID_2 == null ? "" :  " , @x_EntryID_2="  + Utils.valNull(EntryID_2.ToString(), true) ) + 
                (InvoiceRequestQuotesFK_1 == null ? "" :  " , @x_InvoiceRequestQuotesFK_1="  + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true) ) +
                ( InvoiceRequestQuotesFK_2 == null ? "" :  " , @x_InvoiceRequestQuotesFK_2="  + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true) ) + 
                (InvoiceItemFK_1 == null ? "" :  " , @x_InvoiceItemFK_1="  + Utils.valNull(InvoiceItemFK_1.ToString(), true) ) +
                ( InvoiceItemFK_2 == null ? "" :  " , @x_InvoiceItemFK_2="  + Utils.valNull(InvoiceItemFK_2.ToString(), true) ) + 
                (UnitPrice_1 == null ? "" :  " , @x_UnitPrice_1="  + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) +
                ( UnitPrice_2 == null ? "" :  " , @x_UnitPrice_2="  + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) + 
                (Quantity_1 == null ? "" :  " , @x_Quantity_1="  + Utils.valNull(Quantity_1.ToString(), true) ) +
                ( Quantity_2 == null ? "" :  " , @x_Quantity_2="  + Utils.valNull(Quantity_2.ToString(), true) ) + 
                (UnitsOfMeasureFK_1 == null ? "" :  " , @x_UnitsOfMeasureFK_1="  + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) ) +
                ( UnitsOfMeasureFK_2 == null ? "" :  " , @x_UnitsOfMeasureFK_2="  + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) ) + 
                (ApprovedBy_1 == null ? "" :  " , @x_ApprovedBy_1="  + Utils.valNull(ApprovedBy_1.ToString(), true) ) +
                ( ApprovedBy_2 == null ? "" :  " , @x_ApprovedBy_2="  + Utils.valNull(ApprovedBy_2.ToString(), true) ) + 
                (DateApproved_1 == null ? "" :  " , @x_DateApproved_1="  + Utils.valNull(Utils.ToDateString(DateApproved_1) ) ) +
                ( DateApproved_2 == null ? "" :  " , @x_DateApproved_2="  + Utils.valNull(Utils.ToDateString(DateApproved_2) ) ) + 
                (IsApprovalComplete_1 == null ? "" :  " , @x_IsApprovalComplete_1="  + Utils.valNull(IsApprovalComplete_1.ToString(), true) )
                ;
        }
        #endif
    }
}
