namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    
    public partial class LegalProceeding_Search
    {
            /// <summary>The select list and FROM of tbLegalProceeding, after "SELECT " (CrimeReporting.cs).</summary>
            public const string _SELECT = "* FROM tbLegalProceeding";
        public LegalProceeding_Search()
        {
        }
        
        #if REPEAT // built in LegalProceeding_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @db = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1.HasValue) ? (" AND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) : "") + ((EntryID_2.HasValue) ? (" AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) : "") + ((ParentFK_1.HasValue) ? (" AND ParentFK >= " + Utils.valNull(ParentFK_1.ToString(), true)) : "") + ((ParentFK_2.HasValue) ? (" AND ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), true)) : "") + ((InitiatedBy_1.HasValue) ? (" AND InitiatedBy >= " + Utils.valNull(InitiatedBy_1.ToString(), true)) : "") + ((InitiatedBy_2.HasValue) ? (" AND InitiatedBy <= " + Utils.valNull(InitiatedBy_2.ToString(), true)) : "") + ((ProceedingTypeFK_1.HasValue) ? (" AND ProceedingTypeFK >= " + Utils.valNull(ProceedingTypeFK_1.ToString(), true)) : "") + ((ProceedingTypeFK_2.HasValue) ? (" AND ProceedingTypeFK <= " + Utils.valNull(ProceedingTypeFK_2.ToString(), true)) : "") + ((CourtFK_1.HasValue) ? (" AND CourtFK >= " + Utils.valNull(CourtFK_1.ToString(), true)) : "") + ((CourtFK_2.HasValue) ? (" AND CourtFK <= " + Utils.valNull(CourtFK_2.ToString(), true)) : "") + ((JudgeFK_1.HasValue) ? (" AND JudgeFK >= " + Utils.valNull(JudgeFK_1.ToString(), true)) : "") + ((JudgeFK_2.HasValue) ? (" AND JudgeFK <= " + Utils.valNull(JudgeFK_2.ToString(), true)) : "") + ((FileRef_1.HasValue) ? (" AND FileRef >= " + Utils.valNull(FileRef_1.ToString(), true)) : "") + ((FileRef_2.HasValue) ? (" AND FileRef <= " + Utils.valNull(FileRef_2.ToString(), true)) : "") + ((Notes_1 != null) ? (" AND Notes LIKE " + Utils.valNull(Notes_1)) : "");
        }
        #endif
    }
}
