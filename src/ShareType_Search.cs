/*
 * Builds the text of a select over the table-valued function named in SysDataSP for ShareType
 * searches. The call's arguments are the quoted session user and session ids, then EntryID_1,
 * EntryID_2 and ShareTypeName_1, each passed through Utils.valNull.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShareType_Search
    {

        public ShareType_Search()
        {
        }

        #region Properties

        private string _SysDataSP = "<ShareType data function>";

        /// <summary>
        /// Per instance, unlike the static ShareType.SysDataSP. The Bind attribute keeps request
        /// values out of it, and only Search reads it.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }  
        #endregion Properties

        #region Generated Methods  
        public string Search()
        {
            // Both EntryID values pass true to valNull and the name passes false, so changing the
            // argument order means keeping each flag with its value.
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(EntryID_1?.ToString(), true)  +
                ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                ", " + Utils.valNull(ShareTypeName_1, false) + ")";
        }
        #endregion Generated Methods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ShareTypeName_1 { get; set; }
    }
}
