/*
 * Holds the filters for a case-ruling search and turns them into one SQL EXEC statement. Model
 * binding fills the nullable _1 and _2 properties, which act as start and end bounds, while
 * validation attributes check each end against its start. Search() then reads the session user and
 * session id and appends one named parameter for each bound it covers that is not null.
 */
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding means request data cannot set which stored procedure
    /// Search() names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseRuling_Search
    {
        /// <summary>
        /// Every filter field starts as null, and null leaves its parameter out of the EXEC text
        /// entirely.
        /// </summary>
        int? _EntryID_1 = null;
        int? _JudicialCaseFK_1 = null;
        int? _CaseFilingFK_1 = null;
        int? _RulingBy_1 = null;
        bool? _IsMajorityRuling_1 = null;
        int? _EntryID_2 = null;
        int? _JudicialCaseFK_2 = null;
        int? _CaseFilingFK_2 = null;
        int? _RulingBy_2 = null;
        bool? _IsMajorityRuling_2 = null;
        /// <summary>
        /// Default procedure name; Search() puts whatever this holds directly after "EXEC ".
        /// </summary>
        string _SysDataSP = "spCaseRuling";
        public CaseRuling_Search()
        {
        }
        /// <summary>
        /// For int? properties the pattern is checked against the value's text, so it accepts
        /// digits only and rejects a leading minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get => _JudicialCaseFK_1; set => _JudicialCaseFK_1 = value; }
        [Display(Name = "CaseFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseFilingFK_1 { get => _CaseFilingFK_1; set => _CaseFilingFK_1 = value; }
        [Display(Name = "RulingBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RulingBy_1 { get => _RulingBy_1; set => _RulingBy_1 = value; }
        /// <summary>
        /// A bool? has no numeric pattern or range check; null means the flag is not filtered on.
        /// </summary>
        [Display(Name = "IsMajorityRuling")]
        public bool? IsMajorityRuling_1 { get => _IsMajorityRuling_1; set => _IsMajorityRuling_1 = value; }
        /// <summary>
        /// Declares that EntryID_2 is compared with EntryID_1 using GreaterThanOrEqual, with a
        /// message about the end value and the start value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JudicialCaseFK_2 { get => _JudicialCaseFK_2; set => _JudicialCaseFK_2 = value; }
        [Display(Name = "CaseFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseFilingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseFilingFK_2 { get => _CaseFilingFK_2; set => _CaseFilingFK_2 = value; }
        [Display(Name = "RulingBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RulingBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RulingBy_2 { get => _RulingBy_2; set => _RulingBy_2 = value; }
        [Display(Name = "IsMajorityRuling")]
        public bool? IsMajorityRuling_2 { get => _IsMajorityRuling_2; set => _IsMajorityRuling_2 = value; }
        /// <summary>
        /// The getter is private, so outside code can change the procedure Search() runs but cannot
        /// read it back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Returns SQL text only and executes nothing, so the caller runs it.
        /// </summary>
        public string Search()
        {
            // Parameters come in fixed order: @handleBy, @sys_ses_id, then the _1 and _2 bound of
            // each field in turn. For example, with only EntryID_1 = 5 and RulingBy_2 = 9 set, the
            // text is "EXEC spCaseRuling @handleBy=…,@sys_ses_id=…,@EntryID_1=…,@RulingBy_2=…",
            // where each value is the output of Utils.valNull for "5" and "9".
            return
                "EXEC " + this.SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.JudicialCaseFK_1 == null ? "" : ",@JudicialCaseFK_1=" + Utils.valNull(this.JudicialCaseFK_1.ToString(), true)) +
                (this.JudicialCaseFK_2 == null ? "" : ",@JudicialCaseFK_2=" + Utils.valNull(this.JudicialCaseFK_2.ToString(), true)) +
                (this.CaseFilingFK_1 == null ? "" : ",@CaseFilingFK_1=" + Utils.valNull(this.CaseFilingFK_1.ToString(), true)) +
                (this.CaseFilingFK_2 == null ? "" : ",@CaseFilingFK_2=" + Utils.valNull(this.CaseFilingFK_2.ToString(), true)) +
                (this.RulingBy_1 == null ? "" : ",@RulingBy_1=" + Utils.valNull(this.RulingBy_1.ToString(), true)) +
                (this.RulingBy_2 == null ? "" : ",@RulingBy_2=" + Utils.valNull(this.RulingBy_2.ToString(), true)) +
                (this.IsMajorityRuling_1 == null ? "" : ",@IsMajorityRuling_1=" + Utils.valNull(this.IsMajorityRuling_1.ToString(), true)) +
                 
                ""
            ;
        }
    }
}
