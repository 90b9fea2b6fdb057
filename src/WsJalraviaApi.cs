/*
 * Maps rows of tbWsJalraviaApi to objects that hold an HTTP endpoint, method and XML root names,
 * and builds SQL text to read them. Static members build EXEC strings for the procedure named in
 * SysDataSP. Each string carries the current session's user entry and session id, plus either
 * paging values or one of four EntryID-style parameters. Instance members render a record as a
 * parameter-like string or as JSON, and two async methods load child rows whose WsJalraviaApiFK
 * equals EntryID. SysDataSP is static, so changing it affects every later builder call in the
 * process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;

#region Base Model Template tables repoMdl.mdlFile.fdbTable.mtbTableAlias

using ErpWeb.Services.Models;
#endregion Base Model Template tables 

namespace ErpWeb.Services.Models
{
    #region WsJalraviaApi 
    [Table("tbWsJalraviaApi", Schema = "dbo")]
    public class WsJalraviaApi
    {
        /// <summary>
        /// Default procedure name, shared by all instances. Every static EXEC builder reads it
        /// through SysDataSP.
        /// </summary>
        private static string _SPx = "[dbo].[spWsJalraviaApi]";


        #region properties
        /// <summary>
        /// ToStringUrlParameters emits this key only when it is at least 1, so an unsaved record
        /// with 0 leaves it out.
        /// </summary>
        [Key]
        public int EntryID { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootHdr { get; set; }
        public string XmlRootIn { get; set; }
        public string XmlRootOut { get; set; }
        public string Notes { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        #endregion properties

        #region Model name and Controller name  

        public string _ModelName { get { return "WsJalraviaApi"; } }
        public string _TableName { get { return "tbWsJalraviaApi"; } }
        #endregion Model name and Controller name  


        #region SQL strings
        public string _SelectSQL
        {
            get
            {
                // Adds a computed _EntityTextName column from dbo.fnWsJalraviaApiText for each
                // row. There is no WHERE clause, so callers append their own.
                return "SELECT *,dbo.fnWsJalraviaApiText(EntryID) AS _EntityTextName FROM tbWsJalraviaApi";
            }
        }

        #region return a list of ALL or one record given an id 

        #region return a list of ALL or one record given an id 
        #region methods & properties 
        /// <summary>
        /// The getter is private, so outside code can only replace the procedure name, and the new
        /// name applies to all later ALL and Row* strings.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SPx; }
            set { _SPx = value; }
        }
        #endregion  methods & properties 
        #region  return a list of all records 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public override string ToString()
        {
            // Removes the EXEC keyword and every @ and & character from the parameter string,
            // leaving the table name followed by the name = value pairs.
            return ToStringUrlParameters(false).Replace("EXEC", "").Replace("@", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Newtonsoft serializes the public instance properties, including the read-only
            // _ModelName, _TableName and _SelectSQL. The static SysDataSP is left out.
            return JsonConvert.SerializeObject(this);
        }
        #endregion return a list of all records 
        #region return one record given an EntryID or any other fields   
        public string ToStringUrl()
        {
            // Removes the leading EXEC tbl and every &, so the result starts with WsJalraviaApi
            // rather than the tbl-prefixed name.
            return ToStringUrlParameters().Replace("EXEC tbl", "").Replace(" @EntryID=?", "").Replace("&", "");
        }

        /// <summary>
        /// Each string or nullable field adds a lone &amp; when empty or null, or &amp;Name =
        /// value&amp; when set. IsDeleted and SysRowVersion are always appended. For example,
        /// EntryID 0 with all other fields empty gives EXEC tblWsJalraviaApi, then 13 &amp;
        /// characters, then &amp;IsDeleted = False&amp;SysRowVersion = 0. Dates use the current
        /// culture's formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "EXEC tblWsJalraviaApi" + (EntryID >= 1 ? " @EntryID=" + EntryID.ToString() + "&" : "")
+ (string.IsNullOrEmpty(FunctionName) ? "&" : "&FunctionName = " + FunctionName + "&")
+ (string.IsNullOrEmpty(HttpEndPoint) ? "&" : "&HttpEndPoint = " + HttpEndPoint + "&")
+ (string.IsNullOrEmpty(HttpMethod) ? "&" : "&HttpMethod = " + HttpMethod + "&")
+ (string.IsNullOrEmpty(XmlRoot) ? "&" : "&XmlRoot = " + XmlRoot + "&")
+ (string.IsNullOrEmpty(XmlRootHdr) ? "&" : "&XmlRootHdr = " + XmlRootHdr + "&")
+ (string.IsNullOrEmpty(XmlRootIn) ? "&" : "&XmlRootIn = " + XmlRootIn + "&")
+ (string.IsNullOrEmpty(XmlRootOut) ? "&" : "&XmlRootOut = " + XmlRootOut + "&")
+ (string.IsNullOrEmpty(Notes) ? "&" : "&Notes = " + Notes + "&")
+ (string.IsNullOrEmpty(HttpResponseEndPoint) ? "&" : "&HttpResponseEndPoint = " + HttpResponseEndPoint + "&")
+ (!CreatedBy.HasValue ? "&" : "&CreatedBy = " + CreatedBy.ToString() + "&")
+ (!CreatedOn.HasValue ? "&" : "&CreatedOn = " + CreatedOn.ToString() + "&")
+ (!UpdatedBy.HasValue ? "&" : "&UpdatedBy = " + UpdatedBy.ToString() + "&")
+ (!UpdatedOn.HasValue ? "&" : "&UpdatedOn = " + UpdatedOn.ToString() + "&")
+ "&IsDeleted = " + IsDeleted.ToString()
+ "&SysRowVersion = " + SysRowVersion.ToString()
;
        }
        #endregion return one record given an EntryID or any other fields   
        #endregion return a list of ALL or one record given an id 

        #endregion return a list of ALL or one record given an id 
        #region detail records return ICollection<tbl> model            

        #region WsJalraviaAccountBalanceWsJalraviaApiFKs  
        /// <summary>
        /// The filter goes through CRUD.IsFilterCondition before any SQL is built, and a rejected
        /// filter throws. If it passes, an empty filter leaves only the foreign-key condition. For
        /// example, EntryID 7 and filter X=1 give SELECT * FROM tbWsJalraviaAccountBalance WHERE
        /// WsJalraviaApiFK=7 AND X=1. Task.Run moves the synchronous DTO call onto the thread pool.
        /// </summary>
        public virtual async Task<ICollection<WsJalraviaAccountBalance>> WsJalraviaAccountBalanceWsJalraviaApiFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            WsJalraviaAccountBalance Models = new WsJalraviaAccountBalance();
            return await Task.Run(() => DTO.WsJalraviaAccountBalance_X("SELECT * FROM tbWsJalraviaAccountBalance WHERE WsJalraviaApiFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));
        }
        #endregion WsJalraviaAccountBalanceWsJalraviaApiFKs 

        #region WsJalraviaAccountStmtWsJalraviaApiFKs   
        /// <summary>
        /// Same check and query shape as the balance loader, but reads tbWsJalraviaAccountStmt
        /// through DTO.WsJalraviaAccountStmt_X.
        /// </summary>
        public virtual async Task<ICollection<WsJalraviaAccountStmt>> WsJalraviaAccountStmtWsJalraviaApiFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            WsJalraviaAccountStmt Models = new WsJalraviaAccountStmt();

            return await Task.Run(() => DTO.WsJalraviaAccountStmt_X("SELECT * FROM tbWsJalraviaAccountStmt WHERE WsJalraviaApiFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)));
        }
        #endregion WsJalraviaAccountStmtWsJalraviaApiFKs  

        #endregion detail records return ICollection<tbl> model            

        #endregion SQL strings
        #region FOR Jquery inline and direct access to Database

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search=" + Utils.valNull(search)
              + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search=" + Utils.valNull(search)
              + ",@EntryID_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search=" + Utils.valNull(search)
              + ",@EntryID_dec=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ",@Search=" + Utils.valNull(search)
              + ",@EntryID_inc=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion FOR Jquery inline and direct access to Database
    }
    #endregion WsJalraviaApi 
}
