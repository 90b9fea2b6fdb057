/*
 * Holds optional range filters for a case hearing search and turns them into one stored procedure
 * call string. Each filter is a pair: the _1 property is the lower bound and the _2 property is
 * the upper bound, and validation keeps each _2 from falling below its _1 partner. Search reads
 * the filters and SysDataSP, puts two session values first, and appends a named argument only for
 * each bound that has a value. QuoteName brackets the procedure name before it goes after EXEC.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC binding skips SysDataSP, so posted form data cannot choose which procedure Search names;
    /// it keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseHearing_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range; null means no lower limit, and the argument is then
        /// left out of the call. The regular expression checks the value's text form, so only
        /// unsigned digits pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get; set; }


        /// <summary>
        /// Date bounds are shown and edited as day, short month name and four-digit year, in edit
        /// mode too.
        /// </summary>
        [Display(Name = "HearingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HearingStarted_1 { get; set; }


        [Display(Name = "HearingEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? HearingEnded_1 { get; set; }


        [Display(Name = "CaseHearingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseHearingTypeFK_1 { get; set; }


        [Display(Name = "HearingRoomFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HearingRoomFK_1 { get; set; }


        [Display(Name = "NextAdjournedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextAdjournedDate_1 { get; set; }


        [Display(Name = "CaseInvitationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseInvitationFK_1 { get; set; }


        /// <summary>
        /// Upper bound of the EntryID range; GenericCompare rejects it when it is below EntryID_1,
        /// and the same pairing holds for every _2 property below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(JudicialCaseFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JudicialCaseFK_2 { get; set; }


        /// <summary>
        /// Validation only requires this not to be earlier than HearingStarted_1 when both are
        /// given; either side may be left empty on its own.
        /// </summary>
        [Display(Name = "HearingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(HearingStarted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? HearingStarted_2 { get; set; }


        [Display(Name = "HearingEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(HearingEnded_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? HearingEnded_2 { get; set; }


        [Display(Name = "CaseHearingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CaseHearingTypeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseHearingTypeFK_2 { get; set; }


        [Display(Name = "HearingRoomFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(HearingRoomFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HearingRoomFK_2 { get; set; }


        [Display(Name = "NextAdjournedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(NextAdjournedDate_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? NextAdjournedDate_2 { get; set; }


        [Display(Name = "CaseInvitationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CaseInvitationFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseInvitationFK_2 { get; set; }


        /// <summary>
        /// Procedure named by Search when nothing assigns SysDataSP.
        /// </summary>
        string _sysDataSP = "spCaseHearingsReadAll";
        /// <summary>
        /// The getter is private, so only this class reads the name; outside code can only replace
        /// it.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        /// <summary>
        /// Wraps each dot-separated part of a name in square brackets, so a schema-qualified name
        /// keeps its parts.
        /// </summary>
        private static string QuoteName(string name)
        {
            // Null or empty comes back unchanged, so Search would then emit EXEC with no procedure
            // name.
            if (string.IsNullOrEmpty(name))
                return name;
            var parts = name.Split('.');
            // Each part is trimmed of spaces, then of leading '[' and trailing ']' characters,
            // then any ']' left inside is doubled before rewrapping; so "dbo.spX" becomes
            // "[dbo].[spX]" and "a]b" becomes "[a]]b]".
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


        /// <summary>
        /// Only builds the EXEC text; it does not run it.
        /// </summary>
        public string Search()
        {
            // The user entry ID goes inside single quotes and the session ID without quotes, each
            // falling back to "0" through GetSessionValue's default. Each filter then adds ", Name
            // = value" only when it HasValue, so with only EntryID_1 = 5 set the text ends with ",
            // EntryID_1 = " followed by valNull("5", true). Integer bounds go to valNull with
            // true, while date bounds are first turned into text by Utils.ToDateString; arguments
            // keep the fixed order of the properties.
            return $@"EXEC {QuoteName(SysDataSP)} " +
            $@"{ nameof(Sessions.UserEntryID)} = '{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', " +
            $@"{ nameof(Sessions.SessionID)} = {Utils.GetSessionValue(Sessions.SessionID, "0")}" +
            $@"{(EntryID_1.HasValue ? ", EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")}{(JudicialCaseFK_1.HasValue ? $", {nameof(JudicialCaseFK_1)} = " + Utils.valNull(JudicialCaseFK_1.ToString(), true) : "")}{(JudicialCaseFK_2.HasValue ? $", {nameof(JudicialCaseFK_2)} = " + Utils.valNull(JudicialCaseFK_2.ToString(), true) : "")}{(HearingStarted_1.HasValue ? $", {nameof(HearingStarted_1)} = " + Utils.valNull(Utils.ToDateString(HearingStarted_1)) : "")}{(HearingStarted_2.HasValue ? $", {nameof(HearingStarted_2)} = " + Utils.valNull(Utils.ToDateString(HearingStarted_2)) : "")}{(HearingEnded_1.HasValue ? $", {nameof(HearingEnded_1)} = " + Utils.valNull(Utils.ToDateString(HearingEnded_1)) : "")}{(HearingEnded_2.HasValue ? $", {nameof(HearingEnded_2)} = " + Utils.valNull(Utils.ToDateString(HearingEnded_2)) : "")}{(CaseHearingTypeFK_1.HasValue ? $", {nameof(CaseHearingTypeFK_1)} = " + Utils.valNull(CaseHearingTypeFK_1.ToString(), true) : "")}{(CaseHearingTypeFK_2.HasValue ? $", {nameof(CaseHearingTypeFK_2)} = " + Utils.valNull(CaseHearingTypeFK_2.ToString(), true) : "")}{(HearingRoomFK_1.HasValue ? $", {nameof(HearingRoomFK_1)} = " + Utils.valNull(HearingRoomFK_1.ToString(), true) : "")}{(HearingRoomFK_2.HasValue ? $", {nameof(HearingRoomFK_2)} = " + Utils.valNull(HearingRoomFK_2.ToString(), true) : "")}{(NextAdjournedDate_1.HasValue ? $", {nameof(NextAdjournedDate_1)} = " + Utils.valNull(Utils.ToDateString(NextAdjournedDate_1)) : "")}{(NextAdjournedDate_2.HasValue ? $", {nameof(NextAdjournedDate_2)} = " + Utils.valNull(Utils.ToDateString(NextAdjournedDate_2)) : "")}{(CaseInvitationFK_1.HasValue ? $", {nameof(CaseInvitationFK_1)} = " + Utils.valNull(CaseInvitationFK_1.ToString(), true) : "")}{(CaseInvitationFK_2.HasValue ? $", {nameof(CaseInvitationFK_2)} = " + Utils.valNull(CaseInvitationFK_2.ToString(), true) : "")}";
        }
    }
}
