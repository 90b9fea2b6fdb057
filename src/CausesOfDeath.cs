using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static System.Net.WebRequestMethods;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CauseOfDeath.cs
    [Table("tbCauseOfDeath", Schema = "dbo")]
    #endif
    public partial class CauseOfDeath
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CauseOfDeathName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        #if REPEAT // built in CauseOfDeath.cs
        private static string _SysDataSP = "Environment:DataBase";
        public string _ModelName { get { return "CauseOfDeath"; } }
        public string _TableName { get { return "tbCauseOfDeath"; } }
        public string _SelectSQL { get { return "SELECT TOP 1 * FROM tbCauseOfDeath"; } }
        #endif
        #region "Display Methods"
        #if REPEAT // built in CauseOfDeath.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("ModelName=CauseOfDeath&", "").Replace("&", ", ");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("ModelName=CauseOfDeath&", "").Replace(":", "\":\"").Replace(", ", "\", ").Replace("=", "\"=\"");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
	        return
		        "?"
                + "ModelName=CauseOfDeath"
                + (EntryID >= 1 ? "&id="+EntryID.ToString()+"" : "")
                + (string.IsNullOrEmpty(CauseOfDeathName) ? "" : "&CauseOfDeathName="+CauseOfDeathName+"")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy="+CreatedBy.ToString()+"")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn="+CreatedOn.ToString()+"")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy="+UpdatedBy.ToString()+"")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn="+UpdatedOn.ToString()+"")
                + "&IsDeleted="+IsDeleted.ToString()
                + "&SysRowVersion="+SysRowVersion.ToString()
                + ""
			;
        }
        public string ToStringUrl()
        {
            return
                this.ToStringUrlParameters()
                    .Replace("?", "")
                    .Replace("ModelName=CauseOfDeath&", "")
                    .Replace("&", "")
            ;
        }
        #endregion
        #region Parents
        #endregion
        #region Childs
        #if REPEAT // built in CauseOfDeath.cs
        public virtual async Task<ICollection<Deaths>> DeathsCauseOfDeathFKs(string sqlFilter = "")
        {
            string sqlCommand = "SELECT * FROM [DeathsView] WHERE (CauseOfDeath = "+this.EntryID+") "+sqlFilter;
            return (await SqlDBHelper.ExecuteList<Deaths>(CommandType.Text, sqlCommand)).ToList();
        }
        #endif
        #endregion
        #region Stored Procedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", " + pageNo.ToString(CultureInfo.InvariantCulture)
                      + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowLast(int id, string search = "")
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowNext(int id, string search = "")
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", null"
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        #endregion
    }
    public partial class CauseOfDeath_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CauseOfDeathName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CauseOfDeathName_2;
        #if REPEAT // built in CauseOfDeath_Search.cs
        private string _SysDataSP = "Environment:DataBase";
        #endif
        public CauseOfDeath_Search()
        {
        }
        public string Search()
        {
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CauseOfDeath_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                	+ ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true)
                	+ ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true)
                	+ ", " + Utils.valNull(CauseOfDeathName_1)
                ;
            return sqlCommand;
        }
    }
}
