/*
 * Holds the filter values for a defendant-to-case search and turns them into one
 * semicolon-delimited command string. Each criterion comes as a pair: the _1 property acts as the
 * start of a range and the _2 property as its end. Validation attributes check that id fields hold
 * only digits and that each end value is not below its start. After model binding fills the
 * properties, Search joins the procedure name in SysDataSP, the current session identity values,
 * and whichever filters are set.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops a posted field of that name from replacing the
    /// procedure name. It keeps the default from Globals unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseDefendant_Search
    {
        /// <summary>
        /// The digits-only pattern rejects a minus sign, so negative ids fail validation. An empty
        /// field stays null, passes this check and is then left out of Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JudicialCaseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get; set; }

        [Display(Name = "DefendantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DefendantFK_1 { get; set; }

        /// <summary>
        /// With ApplyFormatInEditMode, edit fields show the same day, abbreviated month and
        /// four-digit year text as display fields, and users type dates back in that form.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Being nullable lets the form express no preference. Null omits the filter, while true or
        /// false reaches Search through ToString.
        /// </summary>
        [Display(Name = "IsLeadDefendant")]
        public bool? IsLeadDefendant_1 { get; set; }

        [Display(Name = "CaseSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseSuspectFK_1 { get; set; }

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1. For example, EntryID_1 = 10 with
        /// EntryID_2 = 4 fails with the end-value message before Search is reached.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JudicialCaseFK_2 { get; set; }
        
        [Display(Name = "DefendantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DefendantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DefendantFK_2 { get; set; }
        
        /// <summary>
        /// Date ranges follow the same rule as the id pairs. An end date earlier than DateStarted_1
        /// is a validation error.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }
        
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }
        
        [Display(Name = "IsLeadDefendant")]
        public bool? IsLeadDefendant_2 { get; set; }

        [Display(Name = "CaseSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseSuspectFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseSuspectFK_2 { get; set; }
        
        /// <summary>
        /// The initializer copies the procedure name from Globals when each instance is created, so
        /// every search object starts with the same target.
        /// </summary>
        private string _sysdatasp = Globals.SysData.CaseDefendant_Search;
        /// <summary>
        /// The private getter lets only this class read the procedure name, in Search. The public
        /// setter still lets callers point the string at a different procedure.
        /// </summary>
        public string SysDataSP { private get { return _sysdatasp; } set { _sysdatasp = value; } }
        
        /// <summary>
        /// Builds the semicolon-delimited call string: procedure name, the create keyword, the
        /// current user and session ids, then each filter that is set as its name and value.
        /// </summary>
        public string Search()
        {
            // Unset filters are left out entirely, and each set value is preceded by its filter
            // name so the procedure binds it by name. With only EntryID_1 = 5 set, the
            // string ends in ";Seid;" followed by the session id, then ";EntryID_1;5". Each
            // name below must match a parameter the procedure expects.
            return SysDataSP + ";create;ByUserEntryID;" + Utils.GetSessionValue(Sessions.UserEntryID) + ";Seid;" + Utils.GetSessionValue(Sessions.SessionID) +
                // Query handling
                (EntryID_1 != null ? ";EntryID_1;" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ";EntryID_2;" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (JudicialCaseFK_1 != null ? ";JudicialCaseFK_1;" + Utils.valNull(JudicialCaseFK_1.ToString(), true) : "") +
                (JudicialCaseFK_2 != null ? ";JudicialCaseFK_2;" + Utils.valNull(JudicialCaseFK_2.ToString(), true) : "") +
                (DefendantFK_1 != null ? ";DefendantFK_1;" + Utils.valNull(DefendantFK_1.ToString(), true) : "") +
                (DefendantFK_2 != null ? ";DefendantFK_2;" + Utils.valNull(DefendantFK_2.ToString(), true) : "") +
                (DateStarted_1 != null ? ";DateStarted_1;" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                (DateStarted_2 != null ? ";DateStarted_2;" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                (DateStopped_1 != null ? ";DateStopped_1;" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") +
                (DateStopped_2 != null ? ";DateStopped_2;" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") +
                (IsLeadDefendant_1 != null ? ";IsLeadDefendant_1;" + Utils.valNull(IsLeadDefendant_1.ToString(), true) : "") +
                (CaseSuspectFK_1 != null ? ";CaseSuspectFK_1;" + Utils.valNull(CaseSuspectFK_1.ToString(), true) : "") +
                (CaseSuspectFK_2 != null ? ";CaseSuspectFK_2;" + Utils.valNull(CaseSuspectFK_2.ToString(), true) : "");
        }
    }
}
