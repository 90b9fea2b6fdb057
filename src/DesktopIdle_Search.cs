/*
 * Holds the criteria of an idle-time search form as start and end pairs and turns them into a SQL
 * exec statement. Fields ending in _1 are lower bounds and those ending in _2 upper bounds. Their
 * attributes validate input during MVC model binding. Search then combines the filled object with
 * the current session's user entry ID and session ID into a call to the stored procedure named by
 * SysDataSP, and returns that text for the caller to run.
 */
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops a posted form field of that name from changing which
    /// procedure Search calls, so it keeps its initializer value unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DesktopIdle_Search
    {
        /// <summary>
        /// The pattern accepts digits only, so a negative number fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataDesktopFK")]
        public Nullable<int> UserDataDesktopFK_1 { get; set; }

        /// <summary>
        /// Shown as a date only, in dd-MMM-yyyy form, in edit mode as well, so the input box shows
        /// the same text.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "IdleTimeStarted")]
        public Nullable<System.DateTime> IdleTimeStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "IdleTimeStopped")]
        public Nullable<System.DateTime> IdleTimeStopped_1 { get; set; }

        [MaxLength(450)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 and requires it to be greater
        /// than or equal to the start value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataDesktopFK")]
        [GenericCompare(CompareToPropertyName = "UserDataDesktopFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> UserDataDesktopFK_2 { get; set; }

        [Display(Name = "IdleTimeStarted")]
        [GenericCompare(CompareToPropertyName = "IdleTimeStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> IdleTimeStarted_2 { get; set; }

        [Display(Name = "IdleTimeStopped")]
        [GenericCompare(CompareToPropertyName = "IdleTimeStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> IdleTimeStopped_2 { get; set; }

        [MaxLength(450)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// This is the name of the stored procedure used to run the "ALL" method
        /// </summary>
        public string SysDataSP { private get; set; } = "SPDesktopIdle";

        /// <summary>
        /// Values are emitted in a fixed order: user ID, session ID, the EntryID pair, the
        /// UserDataDesktopFK pair, the IdleTimeStarted pair, the IdleTimeStopped pair, then
        /// Notes_1. Because the values are positional, this order has to line up with the
        /// procedure's parameters.
        /// </summary>
        public string Search()
        {
            // The EntryID_1 fragment starts with a quote that closes the session ID, so it must
            // stay first. With every criterion empty, user ID U and session S, this yields exec
            // SPDesktopIdle 'U', 'S', null, null, null, null, null, null, null, null, null.
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID)
            + ((EntryID_1.HasValue) ? "', " + Utils.valNull(EntryID_1.ToString(), true) : "', null")
            + ((EntryID_2.HasValue) ? "," + Utils.valNull(EntryID_2.ToString(), true) : ", null")
            + ((UserDataDesktopFK_1.HasValue) ? ", " + Utils.valNull(UserDataDesktopFK_1.ToString(), true) : ", null")
            + ((UserDataDesktopFK_2.HasValue) ? "," + Utils.valNull(UserDataDesktopFK_2.ToString(), true) : ", null")
            + ((IdleTimeStarted_1.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(IdleTimeStarted_1)) : ", null")
            + ((IdleTimeStarted_2.HasValue) ? "," + Utils.valNull(Utils.ToDateString(IdleTimeStarted_2)) : ", null")
            + ((IdleTimeStopped_1.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(IdleTimeStopped_1)) : ", null")
            + ((IdleTimeStopped_2.HasValue) ? "," + Utils.valNull(Utils.ToDateString(IdleTimeStopped_2)) : ", null")
            + ((Notes_1 == null) ? ", null" : ", " + Utils.valNull(Notes_1, false) + "") + "";
        }
    }
}
