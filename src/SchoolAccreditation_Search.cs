/*
 * Holds the filter values of a school accreditation search form and turns them into the text of a
 * stored-procedure call. For most columns there is a pair of properties: the _1 member holds the
 * start value and the _2 member the end value, and for the numeric and date pairs the _2 member
 * carries a GenericCompare check against its partner. Model binding fills the properties from the
 * request and the data annotations describe how they are validated and shown. Search then reads
 * the filled values, together with the current user and session IDs, to build an exec statement
 * naming the procedure held in SysDataSP. Search does not check the annotations itself, so
 * validation has to run before it if those rules are to hold.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops posted form or query values from setting the
    /// procedure name, so only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SchoolAccreditation_Search
    {
        /// <summary>
        /// Start value of the EntryID filter; it is nullable so an empty field means no filter,
        /// because Search appends the parameter only when HasValue is true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolFK")]
        public int? SchoolFK_1 { get; set; }

        /// <summary>
        /// MaxLength rejects text longer than 50 characters during validation; a null value leaves
        /// the parameter out of the search call.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditationAssigned")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccreditationAssigned_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditedBy")]
        public int? AccreditedBy_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolDegreeFK")]
        public int? SchoolDegreeFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes editors show the same two-digit day, abbreviated month name
        /// and four-digit year format as display views, and DataType.Date marks the value as a date
        /// without time.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateAccreditationStarted")]
        public DateTime? DateAccreditationStarted_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateAccreditationStopped")]
        public DateTime? DateAccreditationStopped_1 { get; set; }

        /// <summary>
        /// Validation rejects text longer than 250 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditationUrl")]
        public string AccreditationUrl_1 { get; set; }

        /// <summary>
        /// End value of the EntryID filter; GenericCompare is given EntryID_1 and the
        /// GreaterThanOrEqual operator, with a message saying the end value must not be below the
        /// start value.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SchoolFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolFK")]
        public int? SchoolFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditationAssigned")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccreditationAssigned_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AccreditedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditedBy")]
        public int? AccreditedBy_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SchoolDegreeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolDegreeFK")]
        public int? SchoolDegreeFK_2 { get; set; }

        /// <summary>
        /// End of the accreditation start-date range, compared with DateAccreditationStarted_1 in
        /// the same way as the numeric end values.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateAccreditationStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateAccreditationStarted")]
        public DateTime? DateAccreditationStarted_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateAccreditationStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateAccreditationStopped")]
        public DateTime? DateAccreditationStopped_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AccreditationUrl")]
        public string AccreditationUrl_2 { get; set; }

        /// <summary>
        /// Default procedure name, used by Search unless code assigns another one through
        /// SysDataSP.
        /// </summary>
        private string _SysDataSP = "Active.[ws_g_SchoolAccreditation_ApplyFilter]";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back; Search is the only reader in this class.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds and returns the statement text only; it does not run it.
        /// </summary>
        public string Search()
        {
            // The user and session parameters are always written first, so every optional fragment
            // after them can begin with ", " whatever subset is set. For example, with only
            // SchoolFK_1 = 3 the result is "exec Active.[ws_g_SchoolAccreditation_ApplyFilter]
            // @in_UserID=" plus the session user value, ", @in_SessionID=" plus the session ID,
            // and ", @in_SchoolFK_1=" plus the output of Utils.valNull("3", true). Numbers pass
            // through ToString and valNull with true, strings pass through valNull with false, and
            // dates pass through Utils.ToDateString and then the one-argument valNull. A property
            // that is unset adds nothing.
            var SearchString = "exec " + SysDataSP
                + " @in_UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "false")
                + ", @in_SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "false")
                + (EntryID_1.HasValue ? ", @in_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @in_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (SchoolFK_1.HasValue ? ", @in_SchoolFK_1=" + Utils.valNull(SchoolFK_1.ToString(), true) : "")
                + (SchoolFK_2.HasValue ? ", @in_SchoolFK_2=" + Utils.valNull(SchoolFK_2.ToString(), true) : "")
                + (AccreditationAssigned_1 != null ? ", @in_AccreditationAssigned_1=" + Utils.valNull(AccreditationAssigned_1, false) : "")
                + (AccreditedBy_1.HasValue ? ", @in_AccreditedBy_1=" + Utils.valNull(AccreditedBy_1.ToString(), true) : "")
                + (AccreditedBy_2.HasValue ? ", @in_AccreditedBy_2=" + Utils.valNull(AccreditedBy_2.ToString(), true) : "")
                + (SchoolDegreeFK_1.HasValue ? ", @in_SchoolDegreeFK_1=" + Utils.valNull(SchoolDegreeFK_1.ToString(), true) : "")
                + (SchoolDegreeFK_2.HasValue ? ", @in_SchoolDegreeFK_2=" + Utils.valNull(SchoolDegreeFK_2.ToString(), true) : "")
                + (DateAccreditationStarted_1.HasValue ? ", @in_DateAccreditationStarted_1=" + Utils.valNull(Utils.ToDateString(DateAccreditationStarted_1)) : "")
                + (DateAccreditationStarted_2.HasValue ? ", @in_DateAccreditationStarted_2=" + Utils.valNull(Utils.ToDateString(DateAccreditationStarted_2)) : "")
                + (DateAccreditationStopped_1.HasValue ? ", @in_DateAccreditationStopped_1=" + Utils.valNull(Utils.ToDateString(DateAccreditationStopped_1)) : "")
                + (DateAccreditationStopped_2.HasValue ? ", @in_DateAccreditationStopped_2=" + Utils.valNull(Utils.ToDateString(DateAccreditationStopped_2)) : "")
                + (AccreditationUrl_1 != null ? ", @in_AccreditationUrl_1=" + Utils.valNull(AccreditationUrl_1, false) : "")
                ;

            // The caller receives the full exec text and decides how to execute it.
            return SearchString;
        }
    }
}
