using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeRelatives_Search
    {
        #if REPEAT // built in EmployeeRelatives_Search.Criteria.cs
        public string Search()
        {
            string criteria = SysDataSP + " " + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) +
                        (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") +
                        (EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "") +
                        (EmployeeFK_1.HasValue ? "," + Utils.valNull(EmployeeFK_1.ToString(), true) : "") +
                        (EmployeeFK_2.HasValue ? "," + Utils.valNull(EmployeeFK_2.ToString(), true) : "") +
                        (NoncorporateFK_1.HasValue ? "," + Utils.valNull(NoncorporateFK_1.ToString(), true) : "") +
                        (NoncorporateFK_2.HasValue ? "," + Utils.valNull(NoncorporateFK_2.ToString(), true) : "") +
                        (RelationTypeFK_1.HasValue ? "," + Utils.valNull(RelationTypeFK_1.ToString(), true) : "") +
                        (RelationTypeFK_2.HasValue ? "," + Utils.valNull(RelationTypeFK_2.ToString(), true) : "") +
                        (IsDependentRelative_1.HasValue ? "," + Utils.valNull(IsDependentRelative_1.ToString(), true) : "") +
                        (IsNextOfKin_1.HasValue ? "," + Utils.valNull(IsNextOfKin_1.ToString(), true) : "");

            return criteria;
        }
        #endif

        string _M = "";
        #if REPEAT // built in EmployeeRelatives_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? RelationTypeFK_1 { get; set; }
        public int? RelationTypeFK_2 { get; set; }
        public bool? IsDependentRelative_1 { get; set; }
        public bool? IsNextOfKin_1 { get; set; }
        #endif
    }
}
