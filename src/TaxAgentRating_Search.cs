using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class TaxAgentRating_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _taxAuditTeamAgentFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _taxAuditTeamAgentFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ratedBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ratedBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _criteriaFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _criteriaFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _score_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _score_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef_1;

        private string _Sort = "";

        #if REPEAT // built in TaxAgentRating_Search.Criteria.cs
        public TaxAgentRating_Search() { }
        #endif

        // The pieces of the search call, as the sibling _Search classes write them (ApplicationSubmittedProcessingException_Search.Criteria.cs).
        private const string _ModelSearchInitialize = " exec ";
        private const string _UserEntryID = " @UserEntryID=";
        private const string _SessionID = ", @SessionID=";
        private const string _URLParam1 = "null";
        private const string _EntryID_1 = ", @EntryID_1=";
        private const string _EntryID_2 = ", @EntryID_2=";
        private const string _TaxAuditTeamAgentFK_1 = ", @TaxAuditTeamAgentFK_1=";
        private const string _TaxAuditTeamAgentFK_2 = ", @TaxAuditTeamAgentFK_2=";
        private const string _RatedBy_1 = ", @RatedBy_1=";
        private const string _RatedBy_2 = ", @RatedBy_2=";
        private const string _CriteriaFK_1 = ", @CriteriaFK_1=";
        private const string _CriteriaFK_2 = ", @CriteriaFK_2=";
        private const string _Score_1 = ", @Score_1=";
        private const string _Score_2 = ", @Score_2=";
        private const string _Notes_1 = ", @Notes_1=";

        public string Search()
        {
            return "" +
                _ModelSearchInitialize +
                SysDataSP +
                _UserEntryID +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , _URLParam1) +
                _SessionID +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , _URLParam1) +
                (EntryID_1 == null ? "" : _EntryID_1 + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))
                +
                (EntryID_2 == null ? "" : _EntryID_2 + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
                +
                (TaxAuditTeamAgentFK_1 == null ? "" : _TaxAuditTeamAgentFK_1 + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditTeamAgentFK_1.ToString(),true))
                +
                (TaxAuditTeamAgentFK_2 == null ? "" : _TaxAuditTeamAgentFK_2 + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditTeamAgentFK_2.ToString(),true))
                +
                (RatedBy_1 == null ? "" : _RatedBy_1 + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_1.ToString(),true))
                +
                (RatedBy_2 == null ? "" : _RatedBy_2 + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_2.ToString(),true))
                +
                (CriteriaFK_1 == null ? "" : _CriteriaFK_1 + ErpWeb.Services.MyCode.Utils.valNull(CriteriaFK_1.ToString(),true))
                +
                (CriteriaFK_2 == null ? "" : _CriteriaFK_2 + ErpWeb.Services.MyCode.Utils.valNull(CriteriaFK_2.ToString(),true))
                +
                (Score_1 == null ? "" : _Score_1 + ErpWeb.Services.MyCode.Utils.valNull(Score_1.ToString(),true))
                +
                (Score_2 == null ? "" : _Score_2 + ErpWeb.Services.MyCode.Utils.valNull(Score_2.ToString(),true))
                +
                (Notes_1 == null ? "" : _Notes_1 + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                ;
        }
    }
}
