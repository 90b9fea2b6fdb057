using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolYear_Search
    {
        public SchoolYear_Search()
        {
        }

        string sysDataSP = "[sys_dml_DynamicSQLSearch] ";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in SchoolYear_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SchoolYearName_1 { get; set; }
        public string SchoolYearName_2 { get; set; }
        public int? SchoolFK_1 { get; set; }
        public int? SchoolFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ExpectedEntryAge_1 { get; set; }
        public int? ExpectedEntryAge_2 { get; set; }
        public int? ExpectedDurationMonths_1 { get; set; }
        public int? ExpectedDurationMonths_2 { get; set; }
        public int? StudentCapacity_1 { get; set; }
        public int? StudentCapacity_2 { get; set; }
        public decimal? SemesterRegistrationFee_1 { get; set; }
        public decimal? SemesterRegistrationFee_2 { get; set; }
        public decimal? AnnualRegistrationFee_1 { get; set; }
        public decimal? AnnualRegistrationFee_2 { get; set; }
        public decimal? GraduationFee_1 { get; set; }
        public decimal? GraduationFee_2 { get; set; }
        public decimal? ApplicationFee_1 { get; set; }
        public decimal? ApplicationFee_2 { get; set; }
        #endif

        #if REPEAT // built in SchoolYear_Search.Criteria.cs
        public string Search()
        {
            return @"Exec " + SysDataSP
                + "'zTVFAllFields sbSchoolYear','sbSchoolYear',"
                + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ",@EntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SchoolFK_1 == null ? "" : ",@SchoolFK1=" + MyCode.Utils.valNull(SchoolFK_1.ToString(), true))
                + (SchoolFK_2 == null ? "" : ",@SchoolFK2=" + MyCode.Utils.valNull(SchoolFK_2.ToString(), true))
                + (SchoolYearName_1 == null ? "" : ",@SchoolYearName1=" + MyCode.Utils.valNull(SchoolYearName_1, false))
            + (ParentFK_1 == null ? "" : ",@ParentFK1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : ",@ParentFK2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
            + (ExpectedEntryAge_1 == null ? "" : ",@ExpectedEntryAge1=" + MyCode.Utils.valNull(ExpectedEntryAge_1.ToString(), true))
                + (ExpectedEntryAge_2 == null ? "" : ",@ExpectedEntryAge2=" + MyCode.Utils.valNull(ExpectedEntryAge_2.ToString(), true))
            + (ExpectedDurationMonths_1 == null ? "" : ",@ExpectedDurationMonths1=" + MyCode.Utils.valNull(ExpectedDurationMonths_1.ToString(), true))
                + (ExpectedDurationMonths_2 == null ? "" : ",@ExpectedDurationMonths2=" + MyCode.Utils.valNull(ExpectedDurationMonths_2.ToString(), true))
            + (StudentCapacity_1 == null ? "" : ",@StudentCapacity1=" + MyCode.Utils.valNull(StudentCapacity_1.ToString(), true))
                + (StudentCapacity_2 == null ? "" : ",@StudentCapacity2=" + MyCode.Utils.valNull(StudentCapacity_2.ToString(), true))
            + (SemesterRegistrationFee_1 == null ? "" : ",@SemesterRegistrationFee1=" + MyCode.Utils.valNull(SemesterRegistrationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (SemesterRegistrationFee_2 == null ? "" : ",@SemesterRegistrationFee2=" + MyCode.Utils.valNull(SemesterRegistrationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (AnnualRegistrationFee_1 == null ? "" : ",@AnnualRegistrationFee1=" + MyCode.Utils.valNull(AnnualRegistrationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AnnualRegistrationFee_2 == null ? "" : ",@AnnualRegistrationFee2=" + MyCode.Utils.valNull(AnnualRegistrationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (GraduationFee_1 == null ? "" : ",@GraduationFee1=" + MyCode.Utils.valNull(GraduationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (GraduationFee_2 == null ? "" : ",@GraduationFee2=" + MyCode.Utils.valNull(GraduationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (ApplicationFee_1 == null ? "" : ",@ApplicationFee1=" + MyCode.Utils.valNull(ApplicationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ApplicationFee_2 == null ? "" : ",@ApplicationFee2=" + MyCode.Utils.valNull(ApplicationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            ;
        }
        #endif
    }
}
