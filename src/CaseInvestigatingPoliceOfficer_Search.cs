/*
 * Holds a range search form over case and officer records, with a lower bound (_1) and an upper
 * bound (_2) for each of three integer keys and two dates. Search turns whichever bounds are set
 * into one text command that runs a stored procedure, along with the user and session values read
 * from the session. Validation attributes check each upper bound against its matching lower bound
 * before the values reach Search.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The MVC binder leaves SysDataSP out, so posted request data cannot change which procedure
    /// Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseInvestigatingPoliceOfficer_Search
    {
        public CaseInvestigatingPoliceOfficer_Search()
        {
        }

        /// <summary>
        /// Each _1 property is the lower end of a range; a null leaves that end open.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1 { get; set; }

        [Display(Name = "IpoFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IpoFK_1 { get; set; }

        /// <summary>
        /// Dates display and edit as day, short month name and four-digit year, for example
        /// 05-Mar-2024.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Each _2 property is the upper end, and GenericCompare is set so it must be greater than
        /// or equal to its _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JudicialCaseFK_2 { get; set; }

        [Display(Name = "IpoFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IpoFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IpoFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this name; it starts as sysDataGet unless
        /// code sets it.
        /// </summary>
        public string SysDataSP { private get; set; } = "sysDataGet";

        /// <summary>
        /// Builds the command text; it does not run it, and the caller must execute the returned
        /// string.
        /// </summary>
        public string Search()
        {
            // The user and session parameters always come first, and every later parameter adds
            // its own leading comma, so the list stays well formed whatever filters are set.
            return $"exec {SysDataSP}"
                + $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
                + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))}"
                + (EntryID_1 == null ? "" : $",@EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $",@EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                + (JudicialCaseFK_1 == null ? "" : $",@JudicialCaseFK_1={MyCode.Utils.valNull(JudicialCaseFK_1.ToString(), true)}")
                + (JudicialCaseFK_2 == null ? "" : $",@JudicialCaseFK_2={MyCode.Utils.valNull(JudicialCaseFK_2.ToString(), true)}")
                + (IpoFK_1 == null ? "" : $",@IpoFK_1={MyCode.Utils.valNull(IpoFK_1.ToString(), true)}")
                + (IpoFK_2 == null ? "" : $",@IpoFK_2={MyCode.Utils.valNull(IpoFK_2.ToString(), true)}")
                + (DateStarted_1 == null ? "" : $",@DateStarted_1={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1))}")
                + (DateStarted_2 == null ? "" : $",@DateStarted_2={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2))}")
                + (DateStopped_1 == null ? "" : $",@DateStopped_1={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1))}")
                + (DateStopped_2 == null ? "" : $",@DateStopped_2={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2))}");
        }

    }
}
