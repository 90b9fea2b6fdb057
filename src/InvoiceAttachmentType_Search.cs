/*
 * Holds optional filters for invoice attachment types and turns them into one query string: a
 * bracketed prefix, then the user and session values, then each filter that is set.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot change the bracketed prefix that
    /// Search writes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InvoiceAttachmentType_Search
    {
        public InvoiceAttachmentType_Search() { }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string InvoiceAttachmentTypeName_1 { get; set; }        public bool? IsRequired_1 { get; set; }
        public string InvoiceAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// Default prefix, used unless code assigns SysDataSP.
        /// </summary>
        string _sysDataSP = "SysDataSP";
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// A null filter adds nothing; with EntryID_1 = 5 it appends "&amp;EntryID_1=" followed by
        /// valNull's result for "5".
        /// </summary>
        public string Search()
        {
            return "[" + SysDataSP + "]UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "&EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (InvoiceAttachmentTypeName_1 == null ? "" : "&InvoiceAttachmentTypeName_1=" + MyCode.Utils.valNull(InvoiceAttachmentTypeName_1, false)) +
                (IsRequired_1 == null ? "" : "&IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true));
        }
    }

}
