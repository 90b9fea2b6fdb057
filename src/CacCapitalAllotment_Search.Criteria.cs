using System;
using System.Data.SqlClient;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacCapitalAllotment_Search
    {
        public CacCapitalAllotment_Search()
        {

        }
        #region Properties

        
	    [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "CacCapitalChangeFK")]
        public int? CacCapitalChangeFK_1 { get; set; }
        

	    [Display(Name = "ShareholderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShareholderFK_1 { get; set; }
        

	    [Display(Name = "QuantityAlloted")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuantityAlloted_1 { get; set; }
        

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
	    [Display(Name = "DateAlloted")]
        public DateTime? DateAlloted_1 { get; set; }
        

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [Display(Name = "FilingDate")]
        public DateTime? FilingDate_1 { get; set; }
        

	    [Display(Name = "FiledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 { get; set; }
        

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_1 { get; set; }
        

	    [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        

        [MaxLength(800)]
	    [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        
        
	    [Display(Name = "CacCapitalChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacCapitalChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CacCapitalChangeFK_2 { get; set; }
        
        
        [GenericCompare(CompareToPropertyName = "ShareholderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "ShareholderFK")]
        public int? ShareholderFK_2 { get; set; }
        
        
        [GenericCompare(CompareToPropertyName = "QuantityAlloted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "QuantityAlloted")]
        public int? QuantityAlloted_2 { get; set; }
        
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateAlloted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [Display(Name = "DateAlloted")]
        public DateTime? DateAlloted_2 { get; set; }
        
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FilingDate")]
        public DateTime? FilingDate_2 { get; set; }
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [Display(Name = "FiledBy")]
        public int? FiledBy_2 { get; set; }
        
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_2 { get; set; }
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_2 { get; set; }
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	    [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }
        
        
        [MaxLength(800)]
	    [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        

        #if REPEAT // built in CacCapitalAllotment_Search.cs
        public string SysDataSP { private get; set; } = "_Wmg_CacCapitalAllotment_Get";
        #endif

        #endregion
        public string Search()
        {
            return "exec " + SysDataSP + " @EntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionFK= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + ((EntryID_1 == null) ? "" : ", @EntryID_1= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + ((EntryID_2 == null) ? "" : ", @EntryID_2= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + ((CacCapitalChangeFK_1 == null) ? "" : ", @CacCapitalChangeFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(CacCapitalChangeFK_1.ToString(), true))
                    + ((CacCapitalChangeFK_2 == null) ? "" : ", @CacCapitalChangeFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(CacCapitalChangeFK_2.ToString(), true))
                    + ((ShareholderFK_1 == null) ? "" : ", @ShareholderFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(ShareholderFK_1.ToString(), true))
                    + ((ShareholderFK_2 == null) ? "" : ", @ShareholderFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(ShareholderFK_2.ToString(), true))
                    + ((QuantityAlloted_1 == null) ? "" : ", @QuantityAlloted_1= " + ErpWeb.Services.MyCode.Utils.valNull(QuantityAlloted_1.ToString(), true))
                    + ((QuantityAlloted_2 == null) ? "" : ", @QuantityAlloted_2= " + ErpWeb.Services.MyCode.Utils.valNull(QuantityAlloted_2.ToString(), true))
                    + ((DateAlloted_1 == null) ? "" : ", @DateAlloted_1= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAlloted_1)))
                    + ((DateAlloted_2 == null) ? "" : ", @DateAlloted_2= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAlloted_2)))
                    + ((FilingDate_1 == null) ? "" : ", @FilingDate_1= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)))
                    + ((FilingDate_2 == null) ? "" : ", @FilingDate_2= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2)))
                    + ((FiledBy_1 == null) ? "" : ", @FiledBy_1= " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_1.ToString(), true))
                    + ((FiledBy_2 == null) ? "" : ", @FiledBy_2= " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_2.ToString(), true))
                    + ((DateConfirmed_1 == null) ? "" : ", @DateConfirmed_1= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)))
                    + ((DateConfirmed_2 == null) ? "" : ", @DateConfirmed_2= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)))
                    + ((ConfirmedBy_1 == null) ? "" : ", @ConfirmedBy_1= " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true))
                    + ((ConfirmedBy_2 == null) ? "" : ", @ConfirmedBy_2= " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true))
                    + ((BillDetailsFK_1 == null) ? "" : ", @BillDetailsFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                    + ((BillDetailsFK_2 == null) ? "" : ", @BillDetailsFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                    + ((Notes_1 == null) ? "" : ", @Notes_1= " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1.ToString(), false));
        }
    }
}
