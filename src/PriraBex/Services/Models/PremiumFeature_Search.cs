/*
 * Builds the stored-procedure call text for searching premium feature records. SysDataSP names the
 * procedure and can be set only by server code, since model binding excludes it and its getter is
 * private. Search adds the session user and session ID, plus each criterion that has a value.
 */
using System.Web;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace PriraBex.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PremiumFeature_Search
    {
        string sysDataSP = "";
        public string SysDataSP
        { //(optional) defines which stored procedure to use - NOT to be changed in frontend!!!
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public PremiumFeature_Search()
        {
        }
        public string Search()
        {
            // PremiumFeatureName_1 is tested against null rather than emptiness, so an empty
            // string is still sent as a parameter. It goes to Utils.valNull with false, where the
            // integer criteria pass true.
            string search = " EXEC " + SysDataSP
             + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
             + ", @UserSessionFK = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + (!EntryID_1.HasValue ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
             + (PremiumFeatureName_1 == null ? "" : ", @PremiumFeatureName_1 =" + Utils.valNull(PremiumFeatureName_1, false))
             + (!ExcessOver_1.HasValue ? "" : ", @ExcessOver_1 =" + Utils.valNull(ExcessOver_1.ToString(), true))
             + (!ExcessOver_2.HasValue ? "" : ", @ExcessOver_2 =" + Utils.valNull(ExcessOver_2.ToString(), true))
             + "";
            return search;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PremiumFeatureName_1 { get; set; }
        public int? ExcessOver_1 { get; set; }
        public int? ExcessOver_2 { get; set; }
    }
}
