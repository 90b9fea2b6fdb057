using System;

namespace ErpWeb.Services.Models
{
    public partial class Appraisal_Search
    {
        #if REPEAT // built in Appraisal_Search.Criteria.cs
        private string _SysDataSP = "";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

		#if REPEAT // built in Appraisal_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? AppraiseeFK_1 { get; set; }
		public int? AppraiseeFK_2 { get; set; }
		public int? AppraiserFK_1 { get; set; }
		public int? AppraiserFK_2 { get; set; }
		public DateTime? DateAppraised_1 { get; set; }
		public DateTime? DateAppraised_2 { get; set; }
		public int? AppraisalPeriodFK_1 { get; set; }
		public int? AppraisalPeriodFK_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		public int? DepartmentFK_1 { get; set; }
		public int? DepartmentFK_2 { get; set; }
		public int? ProjectStaffingFK_1 { get; set; }
		public int? ProjectStaffingFK_2 { get; set; }
		public int? StaffIssueAssignmentFK_1 { get; set; }
		public int? StaffIssueAssignmentFK_2 { get; set; }
		#endif

        public string Search()
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(EntryID_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(EntryID_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiseeFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiseeFK_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiserFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiserFK_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_1))
				+ "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_2))
				+ "," + MyCode.Utils.valNull(AppraisalPeriodFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraisalPeriodFK_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(Notes_1,false)
				+ "," + MyCode.Utils.valNull(DepartmentFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(DepartmentFK_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(ProjectStaffingFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(ProjectStaffingFK_2?.ToString(),true)
				+ "," + MyCode.Utils.valNull(StaffIssueAssignmentFK_1?.ToString(),true)
				+ "," + MyCode.Utils.valNull(StaffIssueAssignmentFK_2?.ToString(),true)
                ;
        }

        public string Searchhod()
        {
            return "exec [dbo].[usp_Search_Appraisal] " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(EntryID_1.ToString(),true)
				+ "," + MyCode.Utils.valNull(EntryID_2.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiseeFK_1.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiseeFK_2.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiserFK_1.ToString(),true)
				+ "," + MyCode.Utils.valNull(AppraiserFK_2.ToString(),true)
				+ "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_1))
				+ "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_2))
				+ "," + MyCode.Utils.valNull(Notes_1,false)
                ;
        }
    }
}
