/*
 * Holds optional ticket-tenor filters and builds a GetModelAllPost query string from them in
 * Search. Bind(Exclude) keeps model binding from setting SysDataSP from posted data, so the caller
 * must assign it on the instance before Search runs.
 */
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.Net.Http;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TicketTenor_Search
    {


        private int? _EntryID_1;
        private int? _EntryID_2;
        private string _TenorName_1;
        private string _TenorName_2;

        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        public string TenorName_1 { get => _TenorName_1; set => _TenorName_1 = value; }
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        public string TenorName_2 { get => _TenorName_2; set => _TenorName_2 = value; }

        private string _TicketTenor_Search = "SysDataPointID_Session";


        public TicketTenor_Search()
        {

        }


        public string Search()
        {
            // Only non-null filters add a key, so EntryID_1 3 with the rest unset ends the string
            // with &EntryID_1=3. An empty TenorName_1 still sends its key, and its valNull result
            // is UrlEncoded, turning a space into "+".
            string newLine = "?page=main"
                 + "&action=GetModelAllPost"
                 + "&SysDataPointID=" + SysDataSP
                 + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                 + ((EntryID_1 == null) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + ((EntryID_2 == null) ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + ((TenorName_1 == null) ? "" : "&TenorName_1=" + HttpUtility.UrlEncode(Utils.valNull(TenorName_1, false)));
            return newLine;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }


}
