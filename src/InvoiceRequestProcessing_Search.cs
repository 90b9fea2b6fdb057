using System;
using System.Data.SqlClient;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestProcessing_Search
    {
        public InvoiceRequestProcessing_Search() { }

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "InvoiceRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestFK_1 { get; set; }

        [Display(Name = "InvoiceRequestProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestProcessingActionFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "InvoiceRequestFK")]
		[GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestFK_2 { get; set; }

        [Display(Name = "InvoiceRequestProcessingActionFK")]
		[GenericCompare(CompareToPropertyName = "InvoiceRequestProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }

        [Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]        
        public string Notes_2 { get; set; }

        #if REPEAT // built in InvoiceRequestProcessing.cs
        private string _SysDataSP = "BRAVIRA_InvoiceRequestProcessing_Search";
        #endif
        public string SysDataSP //for data connection
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #endregion

        #if REPEAT // built in InvoiceRequestProcessing.cs
        public string Search()
        {
            string criteria = "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!InvoiceRequestFK_1.HasValue ? "" : ", @InvoiceRequestFK_1=" + Utils.valNull(InvoiceRequestFK_1.ToString(), true)) + (!InvoiceRequestFK_2.HasValue ? "" : ", @InvoiceRequestFK_2=" + Utils.valNull(InvoiceRequestFK_2.ToString(), true))
				+ (!InvoiceRequestProcessingActionFK_1.HasValue ? "" : ", @InvoiceRequestProcessingActionFK_1=" + Utils.valNull(InvoiceRequestProcessingActionFK_1.ToString(), true)) + (!InvoiceRequestProcessingActionFK_2.HasValue ? "" : ", @InvoiceRequestProcessingActionFK_2=" + Utils.valNull(InvoiceRequestProcessingActionFK_2.ToString(), true))
				+ (!ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) + (!ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true))
				+ (!DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
				+ (!DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + (!DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
				+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false));
            return criteria;
        }
        #endif
	}

}
