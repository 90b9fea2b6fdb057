/*
 * Holds optional filter values for client project settings and turns them into the text of an exec
 * call for the stored procedure named by SysDataSP. Callers set the filter properties and then
 * call Search, which returns the command string without running it. The session user and session
 * ID are always included, and every other argument appears only when its property is set.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GalriniaClientProjectSettings_Search
    {
        /// <summary>
        /// This property is left out of MVC model binding and has a private getter. Request data
        /// therefore cannot change which procedure name Search writes.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(1339561);
        public string Search()
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} "
                    + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +  (EntryID_1 == null ? "" : $",@EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                    +  (EntryID_2 == null ? "" : $",@EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                    +  (GalriniaClientProjectFK_1 == null ? "" : $",@GalriniaClientProjectFK_1={MyCode.Utils.valNull(GalriniaClientProjectFK_1.ToString(), true)}")
                    +  (GalriniaClientProjectFK_2 == null ? "" : $",@GalriniaClientProjectFK_2={MyCode.Utils.valNull(GalriniaClientProjectFK_2.ToString(), true)}")
                    +  (GalriniaClientProjectFrameworkFK_1 == null ? "" : $",@GalriniaClientProjectFrameworkFK_1={MyCode.Utils.valNull(GalriniaClientProjectFrameworkFK_1.ToString(), true)}")
                    +  (GalriniaClientProjectFrameworkFK_2 == null ? "" : $",@GalriniaClientProjectFrameworkFK_2={MyCode.Utils.valNull(GalriniaClientProjectFrameworkFK_2.ToString(), true)}")
                    +  (GalriniaSettingsFK_1 == null ? "" : $",@GalriniaSettingsFK_1={MyCode.Utils.valNull(GalriniaSettingsFK_1.ToString(), true)}")
                    +  (GalriniaSettingsFK_2 == null ? "" : $",@GalriniaSettingsFK_2={MyCode.Utils.valNull(GalriniaSettingsFK_2.ToString(), true)}")
                    +  (SettingsValueOrFilePath_1 == null ? "" : $",@SettingsValueOrFilePath_1={MyCode.Utils.valNull(SettingsValueOrFilePath_1)}")
                    ;
        }
        /// <summary>
        /// Each _1 or _2 property feeds its own argument of the same name. Search never compares or
        /// combines a pair.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GalriniaClientProjectFK_1 { get; set; }
        public int? GalriniaClientProjectFK_2 { get; set; }
        public int? GalriniaClientProjectFrameworkFK_1 { get; set; }
        public int? GalriniaClientProjectFrameworkFK_2 { get; set; }
        public int? GalriniaSettingsFK_1 { get; set; }
        public int? GalriniaSettingsFK_2 { get; set; }
        public string SettingsValueOrFilePath_1 { get; set; }
    }
}
