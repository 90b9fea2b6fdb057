using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Microsoft.CSharp;
using System.Dynamic;
using System.Resources;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledMeterCustomer_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BilledMeterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledMeterFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BilledMeterFK")]
        [GenericCompareAttribute(CompareToPropertyName = "BilledMeterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledMeterFK_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [GenericCompareAttribute(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [GenericCompareAttribute(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [GenericCompareAttribute(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get; set; }

        private string _SysDataSP = @"Search_BilledMeterCustomer";

        /// <summary>
        /// SP to use
        /// </summary>
        public string SysDataSP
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

        #if REPEAT // built in BilledMeterCustomer.cs
        public string Search()
        {
            return $@"EXEC {SysDataSP} @User = { GetSessionValue(Sessions.UserEntryID)} , @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}" + (EntryID_1.HasValue ? "EntryID  >= " + valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : " AND EntryID  <= " + valNull(EntryID_2.ToString(), true)) + (!BilledMeterFK_1.HasValue ? "" : " AND BilledMeterFK  >= " + valNull(BilledMeterFK_1.ToString(), true)) + (!BilledMeterFK_2.HasValue ? "" : " AND BilledMeterFK  <= " + valNull(BilledMeterFK_2.ToString(), true)) + (!CustomerFK_1.HasValue ? "" : " AND CustomerFK  >= " + valNull(CustomerFK_1.ToString(), true)) + (!CustomerFK_2.HasValue ? "" : " AND CustomerFK  <= " + valNull(CustomerFK_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : " AND DateStarted  >= " + valNull(ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : " AND DateStarted  <= " + valNull(ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? "" : " AND DateStopped  >= " + valNull(ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : " AND DateStopped  <= " + valNull(ToDateString(DateStopped_2)));
          
        }
        #endif
    }
}
