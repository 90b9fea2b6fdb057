/*
 * Builds the text of a stored-procedure call that lists container-type attachment types for the
 * current session user, appending one " and tb..." clause for each filter that is set. Model
 * binding skips SysDataSP, so the caller must assign it before calling Search.
 */
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ContainerTypeAttachmentType_Search
    {

		public int? EntryID_1 { get; set; }
		public string ContainerTypeAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string ContainerTypeAttachmentTypeName_2 { get; set; }
		public bool? IsRequired_2 { get; set; }

        private string _SelectSQL = "exec @SQLToRun=@SelectSQL, @wc='tbContainerTypeAttachmentType_Select'";

        public string Search()
        {
            string search = "";

			search = "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
			// A set EntryID_1 is an inclusive lower bound and EntryID_2 an inclusive upper bound;
			// with 5 and 9, both clauses are appended.
			search += (!EntryID_1.HasValue ? "" : " and tb.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true));
			search += (!EntryID_2.HasValue ? "" : " and tb.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true));
			search += (ContainerTypeAttachmentTypeName_1 == null ? "" : " and tb.ContainerTypeAttachmentTypeName like " + Utils.valNull(ContainerTypeAttachmentTypeName_1, false));
			// IsRequired_1 is rendered through bool.ToString, giving True or False.
			search += (!IsRequired_1.HasValue ? "" : " and tb.IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true));

			return search;
        }
        public string SysDataSP { get; set; }
    }
}
