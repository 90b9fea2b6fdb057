/*
 * Holds the criteria for searching error-log entries and turns them into the text of a
 * stored-procedure call. Most fields come in pairs, where the _1 field is the start of a range and
 * the _2 field is its end, and data annotations check each value. Search reads the set values and
 * builds an EXEC statement for the procedure named by SysDataSP. Callers run the returned text
 * themselves.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ErrorLogging_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }

        /// <summary>
        /// Dates show as dd-MMM-yyyy both when displayed and in edit fields.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Errordate")]
        public DateTime? Errordate_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "MenuName")]
        public string MenuName_1 { get; set; }

        [MaxLength(4000)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_1 { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// The _2 fields are range ends: with EntryID_1 = 10 and EntryID_2 = 5, validation fails
        /// with the end-value message, while equal values pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "UserDataFK")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name = "Errordate")]
        [GenericCompare(CompareToPropertyName = "Errordate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? Errordate_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "MenuName")]
        public string MenuName_2 { get; set; }

        [MaxLength(4000)]
        [Display(Name = "ErrorMessage")]
        public string ErrorMessage_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }



        /// <summary>
        /// Only Search can read this value, because the getter is private; it starts as
        /// Sessions.DefaultSysDataSP unless code sets it.
        /// </summary>
        public string SysDataSP { private get; set; } = Sessions.DefaultSysDataSP;


        public string Search()
        {
            // FlagID is fixed at 1, and the user entry and session IDs come from the session. Each
            // optional parameter is added only when its field has a value, so with only EntryID_1
            // = 5 set the text ends "@EntryID_1=5". Number fields pass true to valNull and
            // MenuName_1 passes false. MenuName_1 is sent under the name @MenuName, without a
            // suffix. Dates go through ToDateString first.
            var search =
                 @"EXEC [dbo].[" + SysDataSP + @"] @FlagID=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!UserDataFK_1.HasValue ? "" : @", @UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true))
                + (!UserDataFK_2.HasValue ? "" : @", @UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true))
                + (!Errordate_1.HasValue ? "" : @", @Errordate_1=" + Utils.valNull(Utils.ToDateString(Errordate_1)))
                + (!Errordate_2.HasValue ? "" : @", @Errordate_2=" + Utils.valNull(Utils.ToDateString(Errordate_2)))
                + (MenuName_1 == null ? "" : @", @MenuName=" + Utils.valNull(MenuName_1, false))
                + (!DateResolved_1.HasValue ? "" : @", @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)))
                + (!DateResolved_2.HasValue ? "" : @", @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)));

            // The statement is returned as text, and nothing is run against the database here.
            return search;
        }
    }
}
