/*
 * Holds optional start and end bounds for three integer keys and two dates, and turns them into
 * the text of a stored-procedure call. Form values are bound into the ten nullable properties, and
 * each _2 property is validated against its _1 partner. Search then combines the non-null bounds
 * with the session's user and session IDs and the procedure name in SysDataSP. A form left empty
 * yields a call carrying only the two session parameters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means a posted form field cannot replace the
    /// procedure name; it keeps its initial value unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseRegistrar_Search
    {
        /// <summary>
        /// The _1 properties are the start bounds of each range. A null bound is left out of the
        /// call entirely rather than sent as a parameter.
        /// </summary>
        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private int? _JudicialCaseFK_1;
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_1
        {
            get { return _JudicialCaseFK_1; }
            set { _JudicialCaseFK_1 = value; }
        }

        private int? _RegistrarFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RegistrarFK")]
        public int? RegistrarFK_1
        {
            get { return _RegistrarFK_1; }
            set { _RegistrarFK_1 = value; }
        }

        /// <summary>
        /// The date format applies both when the value is displayed and in edit fields, so a search
        /// form shows the bound in the same day-month-year form either way.
        /// </summary>
        private DateTime? _DateStarted_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; }
        }

        private DateTime? _DateStopped_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1
        {
            get { return _DateStopped_1; }
            set { _DateStopped_1 = value; }
        }

        /// <summary>
        /// Each _2 property is an end bound, and its GenericCompare attribute names the matching _1
        /// property with a greater-than-or-equal operator. When either side is null, Search still
        /// drops that side independently, so an end bound alone is sent without a start bound.
        /// </summary>
        private int? _EntryID_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private int? _JudicialCaseFK_2;
        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JudicialCaseFK")]
        public int? JudicialCaseFK_2
        {
            get { return _JudicialCaseFK_2; }
            set { _JudicialCaseFK_2 = value; }
        }

        private int? _RegistrarFK_2;
        [GenericCompare(CompareToPropertyName = "RegistrarFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RegistrarFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RegistrarFK_2
        {
            get { return _RegistrarFK_2; }
            set { _RegistrarFK_2 = value; }
        }

        private DateTime? _DateStarted_2;
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; }
        }

        private DateTime? _DateStopped_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2
        {
            get { return _DateStopped_2; }
            set { _DateStopped_2 = value; }
        }

        /// <summary>
        /// Names the procedure that Search executes; it is inserted into the call text directly
        /// after "Exec".
        /// </summary>
        private string _SysDataSP = "SYS_DATA_SP_PLACEHOLDER";
        public string SysDataSP
        {
            // The private getter means only this class can read the procedure name, while outside
            // code can still assign it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the call text in a fixed order: the two session parameters first, then entry,
        /// case and registrar bounds, then the start-date and stop-date bounds. Each bound is added
        /// only when it is non-null.
        /// </summary>
        public string Search()
        {
            // For example, with only EntryID_1 = 5 set, the text is "Exec ", then SysDataSP, then
            // the user and quoted session parameters, then ",@EntryID_1=" followed by
            // Utils.valNull("5", true). Session lookups pass "-1" as their fallback argument.
            // Integer bounds pass true to valNull, while dates are first formatted by
            // Utils.ToDateString.
            return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            + (EntryID_1 == null ? "" :"" + ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" :"" + ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (JudicialCaseFK_1 == null ? "" :"" + ",@JudicialCaseFK_1=" + Utils.valNull(JudicialCaseFK_1.ToString(), true)) + (JudicialCaseFK_2 == null ? "" :"" + ",@JudicialCaseFK_2=" + Utils.valNull(JudicialCaseFK_2.ToString(), true)) + (RegistrarFK_1 == null ? "" :"" + ",@RegistrarFK_1=" + Utils.valNull(RegistrarFK_1.ToString(), true)) + (RegistrarFK_2 == null ? "" :"" + ",@RegistrarFK_2=" + Utils.valNull(RegistrarFK_2.ToString(), true)) + (DateStarted_1 == null? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (DateStarted_2 == null? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (DateStopped_1 == null? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (DateStopped_2 == null? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) ;
        }

    }
}
