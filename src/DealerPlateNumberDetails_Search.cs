using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class DealerPlateNumberDetails_Search
    {
        public DealerPlateNumberDetails_Search()
        {
        }

        private string _SysDataSP = "dbo.DealerPlateNumberDetails_ALL";
        #if REPEAT // built in DealerPlateNumberDetails_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        //--------------Class Properties-------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DealerPlateNumberFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DealerPlateNumberFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberFull_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberPrefix_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlateNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlateNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberSuffix_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberFull_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberPrefix_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberSuffix_2;

  
        //---------------------------        
        #if REPEAT // built in DealerPlateNumberDetails_Search.Criteria.cs
        public string Search() =>            
                 "EXEC " + SysDataSP
                                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                                            + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                                            + (!DealerPlateNumberFK_1.HasValue ? "" : ", @DealerPlateNumberFK_1 = " + Utils.valNull(DealerPlateNumberFK_1.ToString(), true))
                                            + (!DealerPlateNumberFK_2.HasValue ? "" : ", @DealerPlateNumberFK_2 = " + Utils.valNull(DealerPlateNumberFK_2.ToString(), true))
                                            + (PlateNumberFull_1 == null ? "" : ", @PlateNumberFull_1 = " + Utils.valNull(PlateNumberFull_1, false))
                                            + (PlateNumberPrefix_1 == null ? "" : ", @PlateNumberPrefix_1 = " + Utils.valNull(PlateNumberPrefix_1, false))
                                            + (!PlateNumber_1.HasValue ? "" : ", @PlateNumber_1 = " + Utils.valNull(PlateNumber_1.ToString(), true))
                                            + (!PlateNumber_2.HasValue ? "" : ", @PlateNumber_2 = " + Utils.valNull(PlateNumber_2.ToString(), true))
                                            + (PlateNumberSuffix_1 == null ? "" : ", @PlateNumberSuffix_1 = " + Utils.valNull(PlateNumberSuffix_1, false));
        #endif

    }
}
