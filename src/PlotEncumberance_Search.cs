using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotEncumberance_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlotFK")]
        public int? PlotFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChargeTypeFK")]
        public int? ChargeTypeFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ChargedDate")]
        public DateTime? ChargedDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpiryDate")]
        public DateTime? ExpiryDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateSubmitted")]
        public DateTime? DateSubmitted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Applicant")]
        public int? Applicant_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "PlotFK")]
        public int? PlotFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChargeTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "ChargeTypeFK")]
        public int? ChargeTypeFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ChargedDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "ChargedDate")]
        public DateTime? ChargedDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "ExpiryDate")]
        public DateTime? ExpiryDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateSubmitted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "DateSubmitted")]
        public DateTime? DateSubmitted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Applicant_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] //GreaterThanOrEqual
        [Display(Name = "Applicant")]
        public int? Applicant_2 { get; set; }


        public string SysDataSP { private get; set; } = "dbo.PlotEncumberance_Search";

        public PlotEncumberance_Search()
        {
            // default constructor
        }

        #if REPEAT // built in PlotEncumberance.cs
        public string Search()
        {
            string sqlQuery = "EXEC " + this.SysDataSP +
                                              " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, AppConstants.Integer) +
                                              " , @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, AppConstants.Integer) +
                                              (EntryID_1 == null ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                                              (EntryID_2 == null ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                                              (PlotFK_1 == null ? "" : " , @PlotFK_1 = " + Utils.valNull(PlotFK_1.ToString(), true)) +
                                              (PlotFK_2 == null ? "" : " , @PlotFK_2 = " + Utils.valNull(PlotFK_2.ToString(), true)) +
                                              (ChargeTypeFK_1 == null ? "" : " , @ChargeTypeFK_1 = " + Utils.valNull(ChargeTypeFK_1.ToString(), true)) +
                                              (ChargeTypeFK_2 == null ? "" : " , @ChargeTypeFK_2 = " + Utils.valNull(ChargeTypeFK_2.ToString(), true)) +
                                              (ChargedDate_1 == null ? "" : " , @ChargedDate_1 = " + Utils.valNull(Utils.ToDateString(ChargedDate_1))) +
                                              (ChargedDate_2 == null ? "" : " , @ChargedDate_2 = " + Utils.valNull(Utils.ToDateString(ChargedDate_2))) +
                                              (ExpiryDate_1 == null ? "" : " , @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) +
                                              (ExpiryDate_2 == null ? "" : " , @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) +
                                              (DateSubmitted_1 == null ? "" : " , @DateSubmitted_1 = " + Utils.valNull(Utils.ToDateString(DateSubmitted_1))) +
                                              (DateSubmitted_2 == null ? "" : " , @DateSubmitted_2 = " + Utils.valNull(Utils.ToDateString(DateSubmitted_2))) +
                                              (DateCompleted_1 == null ? "" : " , @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
                                              (DateCompleted_2 == null ? "" : " , @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
                                              (Notes_1 == null ? "" : " , @Notes_1 = " + Utils.valNull(Notes_1)) +
                                              (BillDetailsFK_1 == null ? "" : " , @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                                              (BillDetailsFK_2 == null ? "" : " , @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
                                              (Applicant_1 == null ? "" : " , @Applicant_1 = " + Utils.valNull(Applicant_1.ToString(), true)) +
                                              (Applicant_2 == null ? "" : " , @Applicant_2 = " + Utils.valNull(Applicant_2.ToString(), true));

            return (sqlQuery);
        }
        #endif
    }
}
