/*
 * Collects optional attendance-type search criteria from a bound form and turns them into a
 * brace-wrapped parameter string. The string names the stored procedure and the current session's
 * user and session IDs, and Search appends only the criteria that are set.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AttendanceType_Search
    {
        

        #region Properties
        
        /// <summary>
        /// SysDataSP belongs to each instance here. Bind(Exclude) keeps MVC model binding from
        /// filling it from request data, so only code can change the procedure name.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return __SysDataSP;
            }

            set
            {
                __SysDataSP = value;
            }
        }
        private string __SysDataSP = "OBVAVO_Runtime_App";
        #endregion

        
        #region Functions
        
        public AttendanceType_Search()
        {


             
        }

        public string Search()
        {
            // An empty AttendanceTypeName_1 is still sent, because only null is skipped.
            return "{sp:'"+ SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? ", EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (AttendanceTypeName_1 != null ? ", AttendanceTypeName_1:" + Utils.valNull(AttendanceTypeName_1, false) : "")
                + (RankFK_1.HasValue ? ", RankFK_1:" + Utils.valNull(RankFK_1.ToString(), true) : "")
                + (RankFK_2.HasValue ? ", RankFK_2:" + Utils.valNull(RankFK_2.ToString(), true) : "") + "}";
        }
        
        #endregion
        public string AttendanceTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? RankFK_1 { get; set; }
        public int? RankFK_2 { get; set; }
    }
}
