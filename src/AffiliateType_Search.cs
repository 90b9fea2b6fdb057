/*
 * Builds SQL select text for affiliate-type searches. Search always limits rows to the current
 * session's UserEntryID and SessionID, then appends filters only for the criteria properties that
 * are set. With no criteria set, it returns the whole session scope.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AffiliateType_Search
    {
        /// <summary>
        /// Hidden from debugger variable views, so only the public properties appear when a search
        /// object is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AffiliateTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CacAffiliatesAffiliateTypeFKsCount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CacAffiliatesAffiliateTypeFKsCount_2;

        /// <summary>
        /// This is the default source placed after FROM, and the Bind exclusion on the class keeps
        /// MVC model binding from overwriting it with request data.
        /// </summary>
        private string _SysDataSP = "spA_AffiliateType";
        public AffiliateType_Search()
        {
        }
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Ranges are inclusive and one-sided when only one bound is set, so EntryID_1 = 5 alone
        /// adds only "And EntryID &gt;= ..." with no upper limit. An empty AffiliateTypeName_1 is
        /// not null, so it still adds a LIKE clause with wildcards on both sides.
        /// </summary>
        public string Search()
        {
            return "select * from " + this.SysDataSP + " where UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID= " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (EntryID_1.HasValue ? " And EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? " And EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (AffiliateTypeName_1 != null ? " And AffiliateTypeName like '%' + " + ErpWeb.Services.MyCode.Utils.valNull(AffiliateTypeName_1, false) + " + '%'" : "")
                ;

        }



        public string AffiliateTypeName_1 { get { return _AffiliateTypeName_1; } set { _AffiliateTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get; set; }
    }
}
