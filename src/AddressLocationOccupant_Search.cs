using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Holds optional filter pairs for the occupant search. Each field comes in _1 and _2 forms,
    /// and a filter is sent only when its value is set.
    /// </summary>
    public partial class AddressLocationOccupant_Search
    {
        /// <summary>
        /// Per-instance stored procedure name. Callers can redirect the search to another procedure
        /// by setting SysDataSP, but cannot read it back from outside.
        /// </summary>
        private string sysDataSP = A.OTWB.B(244696);
        /// <summary>
        /// DBMS Stored procedure to query
        /// </summary>
        #if REPEAT // built in AddressLocationOccupant_Search.Criteria.cs
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        #endif


        /// <summary>
        /// Generates a URL query to search AddressLocationOccupants table
        /// </summary>
        public string Search()
        {
            // The user and session identifiers are always included, even when no filter is set.
            // Each set filter adds one more fragment after them. Dates go through
            // Utils.ToDateString, so the format comes from that helper and not from the current
            // culture.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + ( EntryID_1 != null ? A.OTWB.B(16669) + Utils.valNull( EntryID_1.ToString())  : "" )
                      + ( EntryID_2 != null ? A.OTWB.B(16700) + Utils.valNull( EntryID_2.ToString())  : "" )
                      + ( AddressLocationFK_1 != null ? A.OTWB.B(243792) + Utils.valNull( AddressLocationFK_1.ToString())  : "" )
                      + ( AddressLocationFK_2 != null ? A.OTWB.B(243843) + Utils.valNull( AddressLocationFK_2.ToString())  : "" )
                      + ( CustomerFK_1 != null ? A.OTWB.B(182484) + Utils.valNull( CustomerFK_1.ToString())  : "" )
                      + ( CustomerFK_2 != null ? A.OTWB.B(182521) + Utils.valNull( CustomerFK_2.ToString())  : "" )
                      + ( StartDate_1 != null ? A.OTWB.B(195106) + Utils.valNull(Utils.ToDateString( StartDate_1))  : "" )
                      + ( StartDate_2 != null ? A.OTWB.B(195141) + Utils.valNull(Utils.ToDateString( StartDate_2))  : "" )
                      + ( EndDate_1 != null ? A.OTWB.B(195176) + Utils.valNull(Utils.ToDateString( EndDate_1))  : "" )
                      + ( EndDate_2 != null ? A.OTWB.B(195207) + Utils.valNull(Utils.ToDateString( EndDate_2))  : "" )
                      + ( PropertyUsageFK_1 != null ? A.OTWB.B(244755) + Utils.valNull( PropertyUsageFK_1.ToString())  : "" )
                      + ( PropertyUsageFK_2 != null ? A.OTWB.B(244802) + Utils.valNull( PropertyUsageFK_2.ToString())  : "" );

        }
        #region Search filters
        /// <summary>
        /// Null leaves a filter out of the query entirely. Zero is a set value and is still sent.
        /// </summary>
        #if REPEAT // built in AddressLocationOccupant_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        #endif
        /// <summary>
        /// Date filters are formatted with Utils.ToDateString, so the time of day is kept only if
        /// that helper keeps it.
        /// </summary>
        #if REPEAT // built in AddressLocationOccupant_Search.Criteria.cs
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public int? PropertyUsageFK_1 { get; set; }
        public int? PropertyUsageFK_2 { get; set; }
        #endif
        #endregion
    }
}
