/*
 * Holds optional termination-type filters and turns them into a GetModelAllPost query string
 * through Search. Bind(Exclude) stops MVC model binding from filling SysDataSP from the request,
 * so the caller sets it on each instance before calling Search.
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
    public partial class TerminationType_Search
    {


        private int? _EntryID_1;
        private int? _EntryID_2;
        private string _TerminationTypeName_1;
        private string _TerminationTypeName_2;

        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        public string TerminationTypeName_1 { get => _TerminationTypeName_1; set => _TerminationTypeName_1 = value; }
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        public string TerminationTypeName_2 { get => _TerminationTypeName_2; set => _TerminationTypeName_2 = value; }

        private string _TerminationType_Search = "SysDataPointID_Session";


        public TerminationType_Search()
        {

        }


        public string Search()
        {
            // A filter is appended only when it is not null, so a fresh instance sends just the
            // fixed keys. An empty name is not null and still adds its key. UrlEncode runs on
            // valNull's output and turns a space into "+" and "&" into %26.
            string newLine = "?page=main"
                 + "&action=GetModelAllPost"
                 + "&SysDataPointID=" + SysDataSP
                 + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                 + ((EntryID_1 == null) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                 + ((EntryID_2 == null) ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                 + ((TerminationTypeName_1 == null) ? "" : "&TerminationTypeName_1=" + HttpUtility.UrlEncode(Utils.valNull(TerminationTypeName_1, false)));
            return newLine;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }


}
