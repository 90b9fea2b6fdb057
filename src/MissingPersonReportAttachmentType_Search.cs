/*
 * Holds filter values for a grid search over attachment types and turns them into the text of a
 * stored procedure call. Search puts the escaped procedure name under the dbo schema, adds the
 * session user and session IDs, then appends a parameter for each set filter.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding keeps posted form values from choosing the procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MissingPersonReportAttachmentType_Search
    {
        private string sysDataSP = "spGridSearch_MissingPersonReportAttachmentType";

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string MissingPersonReportAttachmentTypeName_1 { get; set; }
        public string MissingPersonReportAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }

        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public MissingPersonReportAttachmentType_Search()
        {
        }

        public string Search()
        {
            String sql =
                "[dbo]." + QuoteName(SysDataSP) + " " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (MissingPersonReportAttachmentTypeName_1 != null ? ", @MissingPersonReportAttachmentTypeName = " + Utils.valNull(MissingPersonReportAttachmentTypeName_1, false) : "")
                + (IsRequired_1 != null ? ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) : "")
                ;

            return sql;
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]"
        /// and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
