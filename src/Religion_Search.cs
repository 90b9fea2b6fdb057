/*
 * Religion_Search builds the SQL exec text for the religion search procedure. The text passes the
 * session's user entry ID and the quoted session ID, then adds a named parameter only for each
 * criterion that is set.
 */
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Religion_Search
    {
        public Religion_Search()
        {

        }
        #region Properties
        private String _sysDataSP = "sp_Religion";

        public String SysDataSP
        {
            // The getter is private, so callers can swap the procedure name but not read it back;
            // the Bind attribute also keeps form posts from setting it.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion


        #region Methods
        public String Search()
        {
            // With only ReligionName_1 set, the text is the exec line, user ID and session ID,
            // then ",@ReligionName_1=" and the valNull form of the name.
            return "exec " + SysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (ReligionName_1 == null ? "" : ",@ReligionName_1=" + Utils.valNull(ReligionName_1, false));
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ReligionName_1 { get; set; }
    }
}
