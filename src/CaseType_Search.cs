/*
 * Holds search criteria for case types, mostly as start and end values for ranges, and turns them
 * into a text command that runs a stored procedure. Validation attributes check the inputs during
 * MVC binding. Search then puts the session's user and session IDs first and appends the filters
 * that have a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted form values cannot change which procedure Search
    /// runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseType_Search
    {
        public CaseType_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "CaseTypeName")]
        public string CaseTypeName_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// This is the upper bound of the EntryID range, compared against EntryID_1 with
        /// greater-than-or-equal.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "CaseTypeName")]
        public string CaseTypeName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }

        /// <summary>
        /// This is the default procedure name, used when SysDataSP is never set.
        /// </summary>
        private string S_DP = "tbCaseTypeList";
        public string SysDataSP
        {
            // The getter is private, so within this class only Search reads the name.
            private get { return S_DP; }
            set { S_DP = value; }
        }

        public string Search()
        {
            // The user ID goes first without quotes and the session ID second inside single
            // quotes. A filter without a value is left out entirely, so with only ParentFK_1 set
            // the text ends with the quoted session ID, then ",@ParentFK_1=" and that value.
            return "exec " + SysDataSP + " " + // sys user requesting info
                Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
    Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ((!EntryID_1.HasValue) ? "" : String.Concat(",@EntryID_1=", Utils.valNull(EntryID_1.ToString(), true))) +
                ((!EntryID_2.HasValue) ? "" : String.Concat(",@EntryID_2=", Utils.valNull(EntryID_2.ToString(), true))) +
                ((CaseTypeName_1 == null) ? "" : String.Concat(",@CaseTypeName_1=", Utils.valNull(CaseTypeName_1, false))) +
                ((!ParentFK_1.HasValue) ? "" : String.Concat(",@ParentFK_1=", Utils.valNull(ParentFK_1.ToString(), true))) +
                ((!ParentFK_2.HasValue) ? "" : String.Concat(",@ParentFK_2=", Utils.valNull(ParentFK_2.ToString(), true)));
        }
    }
}
