/*
 * Builds the SQL batch text that runs the shop email select procedure with the current session's
 * user and session IDs, plus one named parameter for each filter property that is not null.
 * Callers set the filter properties first and then call Search. SysDataSP can be reassigned to
 * point the call at another procedure, but only this class can read it.
 */
namespace ErpWeb.Services.Models
{
    #region ShopEmail_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopEmail_Search
    {
        string _SysDataSP = $"[sp_tbShopEmail_Select]";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // The leading semicolon separates this Exec from anything the caller has already put
            // in the batch. A filter left null adds nothing to the parameter list.
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
(EntryID_1 == null ? "" : $", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : $", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(ShopLocationFK_1 == null ? "" : $", @ShopLocationFK_1=" + MyCode.Utils.valNull(ShopLocationFK_1.ToString(), true)) +
(ShopLocationFK_2 == null ? "" : $", @ShopLocationFK_2=" + MyCode.Utils.valNull(ShopLocationFK_2.ToString(), true)) +
(EmailAddress_1 == null ? "" : $", @EmailAddress_1=" + MyCode.Utils.valNull(EmailAddress_1)) +
"";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string EmailAddress_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ShopLocationFK_1 { get; set; }
        public int? ShopLocationFK_2 { get; set; }
    }
    #endregion
}
