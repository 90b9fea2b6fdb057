/*
 * Holds optional start and end bounds for searching ApplicationSubmittedProcessing rows and turns
 * them into one JSON request string for the data engine. MVC model binding fills the bounds from a
 * search form, and the attributes validate them: numeric fields take digits only, and each end
 * bound is compared with its start bound. Search then reads the bound values and SysDataSP, adds
 * the user id and security token from the session, and concatenates them. SysDataSP is excluded
 * from binding, so request values cannot change which stored procedure is named.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationSubmittedProcessing_Search
    {

        #region Fields

        #region Start
        /// <summary>
        /// The regex is checked against the number's text form, so a negative value such as -3
        /// fails, while a null bound passes and simply leaves that filter out.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationSubmittedFK"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers")]
        public int? ApplicationSubmittedFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationProcessingActionFK"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers")]
        public int? ApplicationProcessingActionFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as day, short month name and four-digit year, for example
        /// 05-Mar-2024, both in display and in edit mode.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted"), DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }
        /// <summary>
        /// Notes has no range partner in the search; only Notes_1 is sent, and its length is capped
        /// at 150 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes"), MaxLength(length: (150))]
        public string Notes_1 { get; set; }
        #endregion

        #region End
        /// <summary>
        /// Each end bound names its start property through GenericCompare with GreaterThanOrEqual.
        /// For example, a start of 10 and an end of 4 should give the error message shown, while
        /// equal values are allowed.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationSubmittedFK"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName = "ApplicationSubmittedFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicationSubmittedFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationProcessingActionFK"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName = "ApplicationProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicationProcessingActionFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy"), RegularExpression(@"^\d+$" , ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted"), DataType(DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }
        /// <summary>
        /// Notes_2 carries only the length limit and no comparison with Notes_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes"), MaxLength(length: (150))]
        public string Notes_2 { get; set; }
        #endregion

        /// <summary>
        /// The default stored procedure name; each instance keeps its own copy, unlike a static
        /// setting.
        /// </summary>
        private string _SysDataSP = "dbo.spLogicModelEngine";
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only this class
        /// reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion


        #region Methods

        /// <summary>
        /// Returns the request text only; it performs no call and does not check the validation
        /// attributes itself.
        /// </summary>
        public string Search()
        {
            // Each optional piece starts with a quote, comma and key, which closes the previous
            // value's open quote, and the final quote and brace close the last value. If EntryID_1
            // is 5 and nothing else is set, the text ends with the token value, then
            // ","EntryID_1":"5" and "}. Null numbers and dates are skipped, while Notes_1 is sent
            // even when it is empty.
            return "{" +
                "\"_Action\":\"Search\"" + 
                ",\"_SysDataSP\":\"" + SysDataSP + "\"" + 
                ",\"_SysFilterUserEntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\"" + 
                ",\"_SysFilterUserSecurityToken\":\"" + Utils.GetSessionValue(Sessions.SessionID) + 
                (!EntryID_1.HasValue ? "" : "\",\"EntryID_1\":\"" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : "\",\"EntryID_2\":\"" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!ApplicationSubmittedFK_1.HasValue ? "" : "\",\"ApplicationSubmittedFK_1\":\"" + Utils.valNull(ApplicationSubmittedFK_1.ToString(), true)) +
                (!ApplicationSubmittedFK_2.HasValue ? "" : "\",\"ApplicationSubmittedFK_2\":\"" + Utils.valNull(ApplicationSubmittedFK_2.ToString(), true)) +
                (!ApplicationProcessingActionFK_1.HasValue ? "" : "\",\"ApplicationProcessingActionFK_1\":\"" + Utils.valNull(ApplicationProcessingActionFK_1.ToString(), true)) +
                (!ApplicationProcessingActionFK_2.HasValue ? "" : "\",\"ApplicationProcessingActionFK_2\":\"" + Utils.valNull(ApplicationProcessingActionFK_2.ToString(), true)) +
                (!ActionBy_1.HasValue ? "" : "\",\"ActionBy_1\":\"" + Utils.valNull(ActionBy_1.ToString(), true)) +
                (!ActionBy_2.HasValue ? "" : "\",\"ActionBy_2\":\"" + Utils.valNull(ActionBy_2.ToString(), true)) +
                (!DateStarted_1.HasValue ? "" : "\",\"DateStarted_1\":\"" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                (!DateStarted_2.HasValue ? "" : "\",\"DateStarted_2\":\"" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                (!DateCompleted_1.HasValue ? "" : "\",\"DateCompleted_1\":\"" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
                (!DateCompleted_2.HasValue ? "" : "\",\"DateCompleted_2\":\"" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
                (Notes_1 == null ? "" : "\",\"Notes_1\":\"" + Utils.valNull(Notes_1, false)) +
                "\"}";
        }

        #endregion
    }
}
