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
    /// Select data Scheme: dbo select data from RelationType table. 
    /// </summary>
    public partial class RelationType_Search
    {

        #if REPEAT // built in RelationType_Search.Criteria.cs
        public string Search()
        {
            string sqlSource = " SELECT " + SysDataSP
                + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : " EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (Relationship_1 == null ? "" : " AND Relationship_1 = " + Utils.valNull(Relationship_1, false))
            ;
            return sqlSource;
        }
        #endif
    }
}
