/*
 * Holds search criteria for processing-action records of registration applications and turns them
 * into an XML parameter string. Most criteria come in pairs: a _1 start value and a _2 end value
 * that must not be below it. Model binding fills and validates these properties before Search
 * runs, and the Bind attribute keeps posted form data from setting SysDataSP. Search reads the
 * current user and session from session state, adds each criterion that is not null, and wraps
 * them in an element whose name ends with SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Security;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacRegistrationAppnProcessingAction_Search
    {
        #region EntryID
        /// <summary>
        /// The _1 properties hold the start or single value of each criterion, and Search adds each
        /// one to the XML only when it is not null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Search passes this text through SecurityElement.Escape before adding it, so a value such
        /// as "a&lt;b" is written as "a&amp;lt;b" and cannot break the XML structure.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }

        /// <summary>
        /// SortOrder is stored as text of at most 10 characters rather than a number, so Search
        /// escapes it like ActionRequired instead of passing it as a numeric value.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        /// <summary>
        /// Search turns a set value into text with ToString, which gives "True" or "False".
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }


        /// <summary>
        /// The _2 properties are range end values, and GenericCompare checks them against the
        /// matching _1 value; for example, EntryID_1 = 5 with EntryID_2 = 3 gives the error "End
        /// value must be greater than or equal to start value".
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// This default procedure name becomes part of the wrapper element name, for example
        /// FK_CAC_Registration_CacRegistrationAppnProcessingAction_sp_CAC_RegistrationAppnProcessingAction_Search.
        /// </summary>
        string _SysDataSP = "sp_CAC_RegistrationAppnProcessingAction_Search";

        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, while other code can still
            // assign a different one through the public setter.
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


        /// <summary>
        /// Builds the XML by string concatenation in a fixed order: user and session first, then
        /// each non-null criterion. Numeric and boolean values go through Utils.valNull with true,
        /// and escaped text goes through it with false. With only EntryID_1 = 5 set, the wrapper
        /// holds UPD_USR_ID, SESSION_GUID and one EntryID_1 element containing valNull's result for
        /// "5".
        /// </summary>
        public string Search()
        {
            // SysDataSP is read twice, once for the opening tag and once for the closing tag, so
            // both tags always carry the same name. The user and session values are read from
            // session state on every call.
            String searchXmlString = "<Parameters>"
                                + "<FK_CAC_Registration_CacRegistrationAppnProcessingAction_" + SysDataSP + ">"
                                + "<UPD_USR_ID>" + Utils.GetSessionValue(Sessions.UserEntryID) + "</UPD_USR_ID>"
                                + "<SESSION_GUID>" + Utils.GetSessionValue(Sessions.SessionID) + "</SESSION_GUID>"
                                + (EntryID_1 == null ? "" : "<EntryID_1>" + Utils.valNull(EntryID_1.ToString(), true) + "</EntryID_1>")
                                + (EntryID_2 == null ? "" : "<EntryID_2>" + Utils.valNull(EntryID_2.ToString(), true) + "</EntryID_2>")
                                + (ProcessingActionFK_1 == null ? "" : "<ProcessingActionFK_1>" + Utils.valNull(ProcessingActionFK_1.ToString(), true) + "</ProcessingActionFK_1>")
                                + (ProcessingActionFK_2 == null ? "" : "<ProcessingActionFK_2>" + Utils.valNull(ProcessingActionFK_2.ToString(), true) + "</ProcessingActionFK_2>")
                                + (ParentFK_1 == null ? "" : "<ParentFK_1>" + Utils.valNull(ParentFK_1.ToString(), true) + "</ParentFK_1>")
                                + (ParentFK_2 == null ? "" : "<ParentFK_2>" + Utils.valNull(ParentFK_2.ToString(), true) + "</ParentFK_2>")
                                + (ActionBy_1 == null ? "" : "<ActionBy_1>" + Utils.valNull(ActionBy_1.ToString(), true) + "</ActionBy_1>")
                                + (ActionBy_2 == null ? "" : "<ActionBy_2>" + Utils.valNull(ActionBy_2.ToString(), true) + "</ActionBy_2>")
                                + (ActionRequired_1 == null ? "" : "<ActionRequired_1>" + Utils.valNull(SecurityElement.Escape(ActionRequired_1), false) + "</ActionRequired_1>")
                                + (ExpectedDuration_1 == null ? "" : "<ExpectedDuration_1>" + Utils.valNull(ExpectedDuration_1.ToString(), true) + "</ExpectedDuration_1>")
                                + (ExpectedDuration_2 == null ? "" : "<ExpectedDuration_2>" + Utils.valNull(ExpectedDuration_2.ToString(), true) + "</ExpectedDuration_2>")
                                + (DurationUnit_1 == null ? "" : "<DurationUnit_1>" + Utils.valNull(DurationUnit_1.ToString(), true) + "</DurationUnit_1>")
                                + (DurationUnit_2 == null ? "" : "<DurationUnit_2>" + Utils.valNull(DurationUnit_2.ToString(), true) + "</DurationUnit_2>")
                                + (SortOrder_1 == null ? "" : "<SortOrder_1>" + Utils.valNull(SecurityElement.Escape(SortOrder_1), false) + "</SortOrder_1>")
                                + (IsRequired_1 == null ? "" : "<IsRequired_1>" + Utils.valNull(IsRequired_1.ToString(), true) + "</IsRequired_1>")
                                + "</FK_CAC_Registration_CacRegistrationAppnProcessingAction_" + SysDataSP + ">"
                                + "</Parameters>";

            // The method only returns the XML text and does not run the stored procedure; the
            // caller decides what to do with it.
            return searchXmlString;
        }
    }
}
