/*
 * Builds the stored-procedure call text that lists content types for the current session user,
 * appending an EntryID range and a name like clause only for filters that are not null. SysDataSP
 * is excluded from model binding and must be set by the caller first.
 */
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ContentType_Search
    {

		public int? EntryID_1 { get; set; }
		public string ContentTypeName_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string ContentTypeName_2 { get; set; }

        private string _SelectSQL = "exec @SQLToRun=@SelectSQL, @wc='tbContentType_Select'";

        public string Search()
        {
            string search = "";

			search = "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
			search += (!EntryID_1.HasValue ? "" : " and tb.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true));
			search += (!EntryID_2.HasValue ? "" : " and tb.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true));
			// Only null skips the name filter; an empty string still appends the clause.
			search += (ContentTypeName_1 == null ? "" : " and tb.ContentTypeName like " + Utils.valNull(ContentTypeName_1, false));

			return search;
        }
        public string SysDataSP { get; set; }
    }
}
