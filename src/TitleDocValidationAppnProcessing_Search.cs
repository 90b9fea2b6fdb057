using A;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;
using ErpWeb.Services;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TitleDocValidationAppnProcessing_Search
    {
        private string _SysDataSP = OTWB.B(1089626);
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

        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name="TitleDocValidationAppnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleDocValidationAppnFK_1 { get; set; }
        [Display(Name="TitleDocValidationAppnProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleDocValidationAppnProcessingActionFK_1 { get; set; }
        [Display(Name="ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name="DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name="DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? DateCompleted_1 { get; set; }
        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name="TitleDocValidationAppnFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TitleDocValidationAppnFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TitleDocValidationAppnFK_2 { get; set; }
        [Display(Name="TitleDocValidationAppnProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TitleDocValidationAppnProcessingActionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TitleDocValidationAppnProcessingActionFK_2 { get; set; }
        [Display(Name="ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name="DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name="DateCompleted")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        
        public DateTime? DateCompleted_2 { get; set; }
        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        #if REPEAT // built in TitleDocValidationAppnProcessing.cs
        public string Search()
        {
			return @"EXEC " + SysDataSP + @" 
				@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @",
				@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @"
" + ((EntryID_1) != null ? @"
, @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString()) : "")+ ((EntryID_2) != null ? @"
, @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString()) : "")+ ((TitleDocValidationAppnFK_1) != null ? @"
, @TitleDocValidationAppnFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_1.ToString()) : "")+ ((TitleDocValidationAppnFK_2) != null ? @"
, @TitleDocValidationAppnFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnFK_2.ToString()) : "")+ ((TitleDocValidationAppnProcessingActionFK_1) != null ? @"
, @TitleDocValidationAppnProcessingActionFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnProcessingActionFK_1.ToString()) : "")+ ((TitleDocValidationAppnProcessingActionFK_2) != null ? @"
, @TitleDocValidationAppnProcessingActionFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TitleDocValidationAppnProcessingActionFK_2.ToString()) : "")+ ((ActionBy_1) != null ? @"
, @ActionBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString()) : "")+ ((ActionBy_2) != null ? @"
, @ActionBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString()) : "")+ ((DateStarted_1) != null ? @"
, @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "")+ ((DateStarted_2) != null ? @"
, @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "")+ ((DateCompleted_1) != null ? @"
, @DateCompleted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)) : "")+ ((DateCompleted_2) != null ? @"
, @DateCompleted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)) : "")+ (Notes_1 != null ? @"
, @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "");
		}
        #endif
    }
}
