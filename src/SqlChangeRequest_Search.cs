using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filter for change requests; each nullable pair holds an inclusive lower (_1) and
    /// upper (_2) bound, and a null side adds no condition.
    /// </summary>
    public partial class SqlChangeRequest_Search
    {
        #if REPEAT // built in SqlChangeRequest_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? RequestedBy_1 { get; set; }
        public int? RequestedBy_2 { get; set; }
        public DateTime? DateRequested_1 { get; set; }
        public DateTime? DateRequested_2 { get; set; }
        public string RequestNotes_1 { get; set; }
        public string RequestNotes_2 { get; set; }
        public string EmailReference_1 { get; set; }
        public string EmailReference_2 { get; set; }
        public int? ReviewedBy_1 { get; set; }
        public int? ReviewedBy_2 { get; set; }
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public int? SupportFK_1 { get; set; }
        public int? SupportFK_2 { get; set; }
        #endif
        /// <summary>
        /// Procedure that Search runs; it is bracket-quoted before use, so a dotted name keeps its
        /// schema parts.
        /// </summary>
        private string sysDataSP = "ApiData_Select";
        #if REPEAT // built in SqlChangeRequest_Search.Criteria.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        public string Search()
        {
            // Base call with the view name and the current session's user and session ids; each
            // set filter adds an " and ..." clause to the filter argument.
            string p = "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequest_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "";
            string s = "1=1";
            s += EntryID_1 == null ? "" : " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true);
            s += EntryID_2 == null ? "" : " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true);
            s += RequestedBy_1 == null ? "" : " and RequestedBy>=" + Utils.valNull(RequestedBy_1.ToString(), true);
            s += RequestedBy_2 == null ? "" : " and RequestedBy<=" + Utils.valNull(RequestedBy_2.ToString(), true);
            s += DateRequested_1 == null ? "" : " and DateRequested>=" + Utils.valNull(Utils.ToDateString(DateRequested_1));
            s += DateRequested_2 == null ? "" : " and DateRequested<=" + Utils.valNull(Utils.ToDateString(DateRequested_2));
            // Text fields match exactly on the _1 value with an N prefix for Unicode; the _2
            // values are never used.
            s += RequestNotes_1 == null ? "" : " and RequestNotes = N" + Utils.valNull(RequestNotes_1, false);
            s += EmailReference_1 == null ? "" : " and EmailReference = N" + Utils.valNull(EmailReference_1, false);
            s += ReviewedBy_1 == null ? "" : " and ReviewedBy>=" + Utils.valNull(ReviewedBy_1.ToString(), true);
            s += ReviewedBy_2 == null ? "" : " and ReviewedBy<=" + Utils.valNull(ReviewedBy_2.ToString(), true);
            s += ApprovedBy_1 == null ? "" : " and ApprovedBy>=" + Utils.valNull(ApprovedBy_1.ToString(), true);
            s += ApprovedBy_2 == null ? "" : " and ApprovedBy<=" + Utils.valNull(ApprovedBy_2.ToString(), true);
            s += SupportFK_1 == null ? "" : " and SupportFK>=" + Utils.valNull(SupportFK_1.ToString(), true);
            s += SupportFK_2 == null ? "" : " and SupportFK<=" + Utils.valNull(SupportFK_2.ToString(), true);
            return p + ", " + Utils.valNull(s);
        }
        /// <summary>
        /// Quotes each dot-separated part in brackets and doubles any closing bracket, so
        /// "dbo.Get]X" becomes "[dbo].[Get]]X]"; null gives "[]".
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            return string.Join(".", Array.ConvertAll((name ?? "").Split('.'), p => "[" + p.Replace("]", "]]") + "]"));
        }
    }
}
