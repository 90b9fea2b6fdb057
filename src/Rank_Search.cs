using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Select data Scheme: dbo select data from Rank table. 
    /// </summary>
    public partial class Rank_Search
    {

        #if REPEAT // built in Rank_Search.Criteria.cs
        public string Search()
        {
            string sqlSource = " SELECT " + SysDataSP
                + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : " EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (RankName_1 == null ? "" : " AND RankName_1 = " + Utils.valNull(RankName_1, false))
                + (CadreFK_1 == null ? "" : " AND CadreFK_1 = " + Utils.valNull(CadreFK_1.ToString(), true))
                + (CadreFK_2 == null ? "" : " AND CadreFK_2 = " + Utils.valNull(CadreFK_2.ToString(), true))
                + (Abbrev_1 == null ? "" : " AND Abbrev_1 = " + Utils.valNull(Abbrev_1, false))
                + (Seniority_1 == null ? "" : " AND Seniority_1 = " + Utils.valNull(Seniority_1.ToString(), true))
                + (Seniority_2 == null ? "" : " AND Seniority_2 = " + Utils.valNull(Seniority_2.ToString(), true))
            ;
            return sqlSource;
        }
        #endif
    }
}
