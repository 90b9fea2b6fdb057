/*
 * Holds optional filters for recruited vacancies and turns them into the text of one SQL EXEC
 * call. Search reads the procedure name, which only the setter's pattern check can change, and
 * adds the user entry and session identifiers from the session. It then appends a named parameter
 * for each filter that is set, formatting dates through ToDateString and passing the notes text to
 * valNull with false.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For Search Parameters
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VacancyRecruited_Search
    {
        #region Declarations

        /// <summary>
        /// This default is assigned to the field directly, so it never goes through the pattern
        /// check in the setter.
        /// </summary>
        private string _SysDataSP = "usp_VacancyRecruited_List";

        #endregion

        #region Properties

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                // Accepts one identifier of letters, digits and underscores that does not start
                // with a digit, optionally in brackets and optionally after one dotted prefix. For
                // example, "dbo.usp_X" and "[dbo].[usp_X]" pass, while null, "usp X" or "a.b.c"
                // throw ArgumentException and leave the previous name in place.
                if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?(\.\[?[A-Za-z_][A-Za-z0-9_]*\]?)?$"))
                    throw new System.ArgumentException("Invalid procedure name.", "value");
                _SysDataSP = value;
            }
        }

        #endregion
        #region Constructors

        public VacancyRecruited_Search()
        {
        }

        #endregion
        public string Search()
        {
            // Unlike the integer filters, the DateRecruited values go through ToDateString before
            // valNull. Notes_1 is the only filter with no matching _2 value.
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VacancyFK_1 == null ? "" : ",@VacancyFK_1=" + MyCode.Utils.valNull(VacancyFK_1.ToString(), true)) +
                (VacancyFK_2 == null ? "" : ",@VacancyFK_2=" + MyCode.Utils.valNull(VacancyFK_2.ToString(), true)) +
                (EmploymentApplicationFK_1 == null ? "" : ",@EmploymentApplicationFK_1=" + MyCode.Utils.valNull(EmploymentApplicationFK_1.ToString(), true)) +
                (EmploymentApplicationFK_2 == null ? "" : ",@EmploymentApplicationFK_2=" + MyCode.Utils.valNull(EmploymentApplicationFK_2.ToString(), true)) +
                (DateRecruited_1 == null ? "" : ",@DateRecruited_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRecruited_1))) +
                (DateRecruited_2 == null ? "" : ",@DateRecruited_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRecruited_2))) +
                (EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                (EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.DateTime? DateRecruited_1 { get; set; }
        public System.DateTime? DateRecruited_2 { get; set; }
        /// <summary>
        /// Each nullable filter maps by its exact name to an @-parameter in Search; leaving one
        /// null drops it from the call.
        /// </summary>
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? EmploymentApplicationFK_1 { get; set; }
        public int? EmploymentApplicationFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? VacancyFK_1 { get; set; }
        public int? VacancyFK_2 { get; set; }
    }
}
