/*
 * Builds the text of a SQL Exec statement for a search over school year curricula. MVC model
 * binding fills the nullable criteria but skips SysDataSP. Search then appends the current user
 * and session values from session state, plus one named argument for each criterion that is set.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form fields from setting the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SchoolYearCurricula_Search
    {
        public SchoolYearCurricula_Search()
        {
        }

        string sysDataSP = "[sys_dml_DynamicSQLSearch";

        public string SysDataSP
        {
            // The getter is private, so only Search reads the prefix, while the public setter lets
            // callers replace it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
		public int? SchoolYearFK_1 { get; set; }
		public int? SchoolYearFK_2 { get; set; }
		public int? SchoolCourseFK_1 { get; set; }
		public int? SchoolCourseFK_2 { get; set; }
		public byte? MonthsDuration_1 { get; set; }
		public byte? MonthsDuration_2 { get; set; }

        public string Search()
        {
            // A null criterion adds an empty string, so its argument is left out. For example,
            // with only SchoolYearFK_1 = 5 set, the tail is ",@SchoolYearFK1=" followed by what
            // valNull("5", true) returns.
            return @"Exec " + SysDataSP
                + "'zTVFAllFields sbSchoolYearCurricula''sbSchoolYearCurricula',"
                + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ",@EntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (SchoolYearFK_1 == null ? "" : ",@SchoolYearFK1=" + MyCode.Utils.valNull(SchoolYearFK_1.ToString(), true))
                + (SchoolYearFK_2 == null ? "" : ",@SchoolYearFK2=" + MyCode.Utils.valNull(SchoolYearFK_2.ToString(), true))
				+ (SchoolCourseFK_1 == null ? "" : ",@SchoolCourseFK1=" + MyCode.Utils.valNull(SchoolCourseFK_1.ToString(), true))
                + (SchoolCourseFK_2 == null ? "" : ",@SchoolCourseFK2=" + MyCode.Utils.valNull(SchoolCourseFK_2.ToString(), true))
				+ (MonthsDuration_1 == null ? "" : ",@MonthsDuration1=" + MyCode.Utils.valNull(MonthsDuration_1.ToString(), true))
                + (MonthsDuration_2 == null ? "" : ",@MonthsDuration2=" + MyCode.Utils.valNull(MonthsDuration_2.ToString(), true))
            ;
        }
    }
}
