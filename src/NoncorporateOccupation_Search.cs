using System.Globalization;
using System;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class NoncorporateOccupation_Search
    {
        #if REPEAT // built in NoncorporateOccupation_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? OccupationFK_1 { get; set; }
        public int? OccupationFK_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public decimal? AnnualIncome_1 { get; set; }
        public decimal? AnnualIncome_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        private string sysDataSP = "[dbo].[uspFetchNoncorporateOccupation]";

        #if REPEAT // built in NoncorporateOccupation_Search.Criteria.cs
        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in NoncorporateOccupation_Search.Criteria.cs
        public string Search() => $@"EXEC { SysDataSP } @SessionUserFK = { Utils.GetSessionValue<int>(Sessions.UserEntryID) }, @SessionID = { Utils.GetSessionValue<int>(Sessions.SessionID, 0) }" +
                                  (EntryID_1.HasValue ? $", @EntryID_1 = { Utils.valNull(EntryID_1.ToString(), true) }" : "") +
                                  (EntryID_2.HasValue ? $", @EntryID_2 = { Utils.valNull(EntryID_2.ToString(), true) }" : "") +
                                  (NoncorporateFK_1.HasValue ? $", @NoncorporateFK_1 = { Utils.valNull(NoncorporateFK_1.ToString(), true) }" : "") +
                                  (NoncorporateFK_2.HasValue ? $", @NoncorporateFK_2 = { Utils.valNull(NoncorporateFK_2.ToString(), true) }" : "") +
                                  (OccupationFK_1.HasValue ? $", @OccupationFK_1 = { Utils.valNull(OccupationFK_1.ToString(), true) }" : "") +
                                  (OccupationFK_2.HasValue ? $", @OccupationFK_2 = { Utils.valNull(OccupationFK_2.ToString(), true) }" : "") +
                                  (DateStarted_1.HasValue ? $", @DateStarted_1 = { Utils.valNull(Utils.ToDateString(DateStarted_1)) }" : "") +
                                  (DateStarted_2.HasValue ? $", @DateStarted_2 = { Utils.valNull(Utils.ToDateString(DateStarted_2)) }" : "") +
                                  (DateStopped_1.HasValue ? $", @DateStopped_1 = { Utils.valNull(Utils.ToDateString(DateStopped_1)) }" : "") +
                                  (DateStopped_2.HasValue ? $", @DateStopped_2 = { Utils.valNull(Utils.ToDateString(DateStopped_2)) }" : "") +
                                  (AnnualIncome_1.HasValue ? $", @AnnualIncome_1 = { Utils.valNull(AnnualIncome_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) }" : "") +
                                  (AnnualIncome_2.HasValue ? $", @AnnualIncome_2 = { Utils.valNull(AnnualIncome_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) }" : "") +
                                  (Notes_1 != null ? $", @Notes_1 = { Utils.valNull(Notes_1) }" : "");
        #endif
    }
}
