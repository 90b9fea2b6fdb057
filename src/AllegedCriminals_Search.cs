/*
 * Holds the search criteria for tbAllegedCriminals and turns them into one EXEC dbo.SysDataSP
 * statement. MVC model binding fills the nullable criteria. Search then combines them with the
 * private base query and the session values to build the call text.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AllegedCriminals_Search
    {
        /// <summary>The select list and FROM of tbAllegedCriminals, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbAllegedCriminals";
        /// <summary>The condition every search of tbAllegedCriminals starts from (CrimeReporting.cs).</summary>
        public const string _WHERE = "1 = 1";
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CrimeReportingFK_1 { get; set; }
        public int? CrimeReportingFK_2 { get; set; }
        public int? AllegedCriminal_1 { get; set; }
        public int? AllegedCriminal_2 { get; set; }
        public string Notes_1 { get; set; }
        public string SysRef_1 { get; set; }
        public AllegedCriminals_Search()
        {
        }
        /// <summary>
        /// This base query feeds Search. Its getter is private, and it is kept out of both model
        /// binding and JSON, so only code that sets SysDataSP can change it.
        /// </summary>
        private string _SysDataSP = "Select s.* from dbo.tbAllegedCriminals AS s";
        [JsonIgnore]
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            string search = "";
            // Each non-null criterion adds ",@Name=" and its value passed through Utils.valNull
            // with true, while null ones add nothing. So with only EntryID_1 = 10 set, the text
            // ends with the session ID followed by a single @EntryID_1 argument.
            search += @"EXEC dbo.SysDataSP @SQL='" + this.SysDataSP + @" WHERE 1=1 "
                + @"', @MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            +(this.EntryID_1==null?"" :@",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
            +(this.EntryID_2==null?"" :@",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
            +(this.CrimeReportingFK_1==null?"" :@",@CrimeReportingFK_1=" + Utils.valNull(this.CrimeReportingFK_1.ToString(), true))
            +(this.CrimeReportingFK_2==null?"" :@",@CrimeReportingFK_2=" + Utils.valNull(this.CrimeReportingFK_2.ToString(), true))
            +(this.AllegedCriminal_1==null?"" :@",@AllegedCriminal_1=" + Utils.valNull(this.AllegedCriminal_1.ToString(), true))
            +(this.AllegedCriminal_2==null?"" :@",@AllegedCriminal_2=" + Utils.valNull(this.AllegedCriminal_2.ToString(), true));
            return search;
        }
    }
}
