/*
 * Builds a TopupGloSettings search query from optional form criteria and passes them to the object
 * named in SysDataSP as one quoted argument with '|' between the parts.
 */
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from the request, so the queried object keeps its
    /// default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TopupGloSettings_Search 
    {
        public int? EntryID_1 { get; set; }
        public string SettingsKey_1 { get; set; }
        public string SettingsValue_1 { get; set; }

        public int? EntryID_2 { get; set; }
        public string SettingsKey_2 { get; set; }
        public string SettingsValue_2 { get; set; }

        public string SysDataSP { private get; set; } = "dbo.ws_MagicSearch";

        public string Search()
        {
			// After 'Page=TopupGloSettings, each set criterion adds one part: EntryID_1 as |Id=,
			// EntryID_2 as |_Id=, and SettingsKey_1 and SettingsValue_1 through
			// Utils.ReplaceQuote.
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+",'Page=TopupGloSettings" +
			(!EntryID_1.HasValue ? "" : "|Id=" +Utils.valNull(EntryID_1.ToString(),true)) +
			(!EntryID_2.HasValue ? "" : "|_Id=" +Utils.valNull(EntryID_2.ToString(),true)) +
			(SettingsKey_1 == null ? "" : "|SettingsKey=" +Utils.ReplaceQuote(Utils.valNull(SettingsKey_1,false))) +
			(SettingsValue_1 == null ? "" : "|SettingsValue=" +Utils.ReplaceQuote(Utils.valNull(SettingsValue_1,false))) + "')";
        }
    }
}
