/*
 * Holds optional lower and upper bounds for integer keys and dates, and turns the bounds that are
 * set into one text string that starts with the SysDataSP name. MVC model binding fills the _1
 * (lower) and _2 (upper) properties from the request, but the Bind attribute keeps SysDataSP from
 * being set from request values. Data annotations check the input before Search is called. Search
 * reads the current user and session from session state, appends an @Name=value pair for each
 * bound that has a value, and returns the text.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierAgent_Search
    {
        /// <summary>
        /// Each integer _1 property is a lower bound. The regex accepts only digit strings, so a
        /// negative value such as -5 fails validation while 42 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 {get; set;}

        /// <summary>
        /// A null bound means no filter. Search leaves out any bound that is empty, so if both _1
        /// and _2 are null, this key does not appear in the text at all.
        /// </summary>
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> NoncorporateFK_1 {get; set;}

        [Display(Name = "CoverageStreetFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CoverageStreetFK_1 {get; set;}

        [Display(Name = "CourierServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CourierServiceProviderFK_1 {get; set;}

        [Display(Name = "AgentRoleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AgentRoleFK_1 {get; set;}

        [Display(Name = "CoverageTownFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CoverageTownFK_1 {get; set;}

        [Display(Name = "CourierCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CourierCustomerFK_1 {get; set;}

        /// <summary>
        /// Date bounds are shown as a day, an abbreviated month name and a four-digit year.
        /// ApplyFormatInEditMode uses the same format in edit fields, not only when the value is
        /// displayed.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateStarted_1 {get; set;}

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateStopped_1 {get; set;}

        /// <summary>
        /// Each _2 property is an upper bound. GenericCompare is declared against the matching _1
        /// property with GreaterThanOrEqual, so an end value below its start, such as 3 with a
        /// start of 7, gives the end-before-start message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 {get; set;}

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> NoncorporateFK_2 {get; set;}

        [Display(Name = "CoverageStreetFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CoverageStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CoverageStreetFK_2 {get; set;}

        [Display(Name = "CourierServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CourierServiceProviderFK_2 {get; set;}

        [Display(Name = "AgentRoleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AgentRoleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> AgentRoleFK_2 {get; set;}

        [Display(Name = "CoverageTownFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CoverageTownFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CoverageTownFK_2 {get; set;}

        [Display(Name = "CourierCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CourierCustomerFK_2 {get; set;}

        /// <summary>
        /// Date upper bounds use the same GreaterThanOrEqual comparison as the integer ones,
        /// checked against the matching _1 date.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DateStarted_2 {get; set;}

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DateStopped_2 {get; set;}

        /// <summary>
        /// This is the default name that Search puts at the very start of the text. It stays as it
        /// is unless code assigns SysDataSP.
        /// </summary>
        private string _SysDataSP = "CourierAgent_Search";

        /// <summary>
        /// Callers can only write this property: the public setter lets them change the name, and
        /// the private getter means that only this class reads it, in Search.
        /// </summary>
        public string SysDataSP 
        { 
            set => _SysDataSP = value; 
            private get => _SysDataSP; 
        }

        /// <summary>
        /// Model binding can create instances through this parameterless constructor. All bounds
        /// start null, and SysDataSP keeps its default.
        /// </summary>
        public CourierAgent_Search()
        {
        }

        /// <summary>
        /// The expression below fixes the order of the pairs. The two session values come first,
        /// then each field's _1 followed by its _2, which differs from the order in which the
        /// properties are declared.
        /// </summary>
        public string Search()
        {
            // Integer bounds go through valNull with true. Dates go through ToDateString and then
            // valNull without that flag. Unlike the criteria, @UserEntryID and @SessionID are
            // always appended, whatever GetSessionValue returns. Example: with only EntryID_1 = 10
            // set, the text is the name, then " @UserEntryID=" and the user value, then ",
            // @SessionID=" and the SingleQuotesExceptNull result, then ", @EntryID_1=" and
            // valNull's output for "10".
            string SearchBy = SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (!NoncorporateFK_1.HasValue ? "" : ", @NoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                    + (!NoncorporateFK_2.HasValue ? "" : ", @NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
                    + (!CoverageStreetFK_1.HasValue ? "" : ", @CoverageStreetFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CoverageStreetFK_1.ToString(), true))
                    + (!CoverageStreetFK_2.HasValue ? "" : ", @CoverageStreetFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CoverageStreetFK_2.ToString(), true))
                    + (!CourierServiceProviderFK_1.HasValue ? "" : ", @CourierServiceProviderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CourierServiceProviderFK_1.ToString(), true))
                    + (!CourierServiceProviderFK_2.HasValue ? "" : ", @CourierServiceProviderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CourierServiceProviderFK_2.ToString(), true))
                    + (!AgentRoleFK_1.HasValue ? "" : ", @AgentRoleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AgentRoleFK_1.ToString(), true))
                    + (!AgentRoleFK_2.HasValue ? "" : ", @AgentRoleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AgentRoleFK_2.ToString(), true))
                    + (!CoverageTownFK_1.HasValue ? "" : ", @CoverageTownFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CoverageTownFK_1.ToString(), true))
                    + (!CoverageTownFK_2.HasValue ? "" : ", @CoverageTownFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CoverageTownFK_2.ToString(), true))
                    + (!CourierCustomerFK_1.HasValue ? "" : ", @CourierCustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_1.ToString(), true))
                    + (!CourierCustomerFK_2.HasValue ? "" : ", @CourierCustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CourierCustomerFK_2.ToString(), true))
                    + (!DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                    + (!DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
                    + (!DateStopped_1.HasValue ? "" : ", @DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)))
                    + (!DateStopped_2.HasValue ? "" : ", @DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)))
                    + "";
            // This returns text only. Nothing here runs it or checks that any bound was set, so
            // with all criteria null the result still holds the two session pairs.
            return SearchBy;
        }
    }
}
