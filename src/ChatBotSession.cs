/*
 * Maps a chat bot session row to the dbo table tbChatBotSession and turns it into text. It builds
 * a query-string form of itself and derives plain and JSON-like strings from it, and it loads the
 * related ChatLogin and ChatBota rows through SQL. Its static methods and the search class only
 * build exec statements for the ChatBotSession_log_executeSql procedure and do not run them. The
 * procedure's database prefix comes from SysDataSP, so SysDataSP must be set before any statement
 * is built.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name resolves to tbChatBotSession, the same text that _TableName yields.
    /// </summary>
    [Table($"tb{nameof(ChatBotSession)}", Schema =$@"dbo")]
    public class ChatBotSession
    {
        public int EntryID { get; set; }
        public int ChatLoginFK { get; set; }
        public int SessionCount { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int ChatBotClientFK { get; set; }

        /// <summary>
        /// Cache behind ChatLoginChatLoginFK, filled on the first read that finds a row. It is not
        /// reset when ChatLoginFK changes later.
        /// </summary>
        private ChatLogin ChatLoginChatLogins;
        
        /// <summary>
        /// Static, so one value serves every instance and every statement built by ALL and the Row
        /// methods. It starts as SysDataSPs.API.
        /// </summary>
        private static string _SysDataSP = SysDataSPs.API;
        public string  _ModelName => nameof(ChatBotSession);
        public string _TableName => $@"tb{_ModelName}";
        public string _SelectSQL => $@"Exec {_TableName}_log_executeSql ";

        public override string ToString()
        {
            // Strips '?', '&' and double quotes from the parameter form, so pairs run together,
            // for example EntryID=7StartTime=....
            return ToStringUrlParameters(false).Replace("?","").Replace("&","").Replace("\"","");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Includes parent text, then renames EntryID to _id and ChatBotClientFK to
            // ChatBotClient. Replace acts on the whole string, so the embedded ChatLogin text is
            // renamed as well.
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","").Replace("\"","").Replace("EntryID","_id").Replace("ChatBotClientFK","ChatBotClient");  
        }
        
        /// <summary>
        /// Example: EntryID 7, ChatLoginFK 0, SysRowVersion 3, ChatBotClientFK 2, nullables null
        /// gives
        /// ?EntryID=7&amp;StartTime=...&amp;IsDeleted=False&amp;SysRowVersion=3&amp;ChatBotClientFK=2&amp;"
        /// with a trailing quote.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) // withParents is set to false by default.
        {
            // StartTime, IsDeleted and SysRowVersion are always written. Keys below 1, null values
            // and an empty SysRef are left out. Dates use the current culture's format.
            return $"?{(EntryID >= 1? "EntryID=" + EntryID +"&" : "")}{(ChatLoginFK < 1 ? "" : withParents ? "ChatLoginChatLoginFK=" + ChatLoginChatLoginFK.ToStringUrlParameters(withParents) + "}-&" : "ChatLoginFK=" + ChatLoginFK +"&")}{(SessionCount < 1 ? "" :  "SessionCount=" + SessionCount +"&")}StartTime={StartTime}&{(EndTime == null ? "" :  "EndTime=" + EndTime +"&")}{(CreatedBy == null ? "" :  "CreatedBy=" + CreatedBy +"&")}{(CreatedOn == null ? "" :  "CreatedOn=" + CreatedOn +"&")}{(UpdatedBy == null ? "" :  "UpdatedBy=" + UpdatedBy +"&")}{(UpdatedOn == null ? "" :  "UpdatedOn=" + UpdatedOn +"&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&{(string.IsNullOrEmpty(SysRef) ? "" :  "SysRef=" + SysRef +"&")}{(ChatBotClientFK < 1 ? "" :  "ChatBotClientFK=" + ChatBotClientFK +"&")}\"";
        }
        /// <summary>
        /// Gives the same text as ToString, because the removed characters do not overlap and their
        /// order does not matter.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("\"","").Replace("&","");  
        }
        /// <summary>
        /// sqlFilter is appended right after the WHERE test, so it must begin with its own
        /// connector, such as " AND ...". With no await, the task is already complete when it
        /// returns.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<ChatBota>> ChatBotaChatBotSessionFKs(string sqlFilter = "") 
        {
            return DTO.ChatBota_X($@"SELECT * FROM tbChatBota WHERE ChatBotSessionFK={EntryID}"  + sqlFilter);

        }
        

        /// <summary>
        /// Pairs this navigation with the ChatLoginFK key and with ChatLogin's
        /// ChatBotSessionChatLoginFKs collection.
        /// </summary>
        [InversePropertyAttribute("ChatBotSessionChatLoginFKs"), ForeignKeyAttribute("ChatLoginFK")]
        public virtual ChatLogin ChatLoginChatLoginFK
        {
            get
            {
                // Returns null without a query when ChatLoginFK is below 1. If the query finds no
                // row, the cache stays null and the next read queries again.
                return ChatLoginFK < 1 ? null : ChatLoginChatLogins 
                ??= DTO.ChatLogin_X($@"SELECT * FROM tbChatLogin WHERE entryid="+ ChatLoginFK).FirstOrDefault();
            }
        }

        /// <summary>
        /// Only this class can read the value, but any code can set it. A new value changes every
        /// statement built afterwards.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP; 
            }
            set
            {
                _SysDataSP = value;
            }
        }

	    public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            // The user and session IDs are read from session values and quoted. Page numbers use
            // the invariant culture, so pageNo 2 and pageSize 25 give @PageNo=2, @PageSize=25.
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The Row methods share ALL's prefix and search text. Each swaps the paging pair for one
        /// navigation parameter carrying id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowFirstID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowLastID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowPreviousID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            // For example, RowNext(10) ends with @RowNextID=10.
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowNextID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        // Columns BusinessLogic.ComplianceReport-CpDriverToDestination.cs reads on ChatBotSession.
        public List<ErpWeb.Services.Model.ChatBotSessionJ> ChatBotSessionJList { get; set; }
    }

    /// <summary>
    /// Model binding will not fill SysDataSP from request data, so only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ChatBotSession_Search
    {
        /// <summary>
        /// Instance field, unlike the static one on ChatBotSession, so each search object holds its
        /// own prefix.
        /// </summary>
        string sysDataSP = SysDataSPs.API;
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Each column has a _1 and a _2 value. Only the non-null ones reach the statement.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ChatLoginFK_1 { get; set; }
        public int? ChatLoginFK_2 { get; set; }
        public int? SessionCount_1 { get; set; }
        public int? SessionCount_2 { get; set; }
        public DateTime? StartTime_1 { get; set; }
        public DateTime? StartTime_2 { get; set; }
        public DateTime? EndTime_1 { get; set; }
        public DateTime? EndTime_2 { get; set; }
        public int? ChatBotClientFK_1 { get; set; }
        public int? ChatBotClientFK_2 { get; set; }
        public string Search()
        {
            // Each non-null property adds a fragment such as ,@EntryID_1='... after the session
            // ID. Numbers pass through ToString and valNull with true, and dates pass through
            // ToDateString and then valNull.
            return $@"exec {SysDataSP}.dbo.[ChatBotSession_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}{(EntryID_1 == null ? "" : $",@EntryID_1='{MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(EntryID_2 == null ? "" : $",@EntryID_2='{MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(ChatLoginFK_1 == null ? "" : $",@ChatLoginFK_1='{MyCode.Utils.valNull(ChatLoginFK_1.ToString(), true)}")}{(ChatLoginFK_2 == null ? "" : $",@ChatLoginFK_2='{MyCode.Utils.valNull(ChatLoginFK_2.ToString(), true)}")}{(SessionCount_1 == null ? "" : $",@SessionCount_1='{MyCode.Utils.valNull(SessionCount_1.ToString(), true)}")}{(SessionCount_2 == null ? "" : $",@SessionCount_2='{MyCode.Utils.valNull(SessionCount_2.ToString(), true)}")}{(StartTime_1 == null ? "" : $",@StartTime_1='{MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_1))}")}{(StartTime_2 == null ? "" : $",@StartTime_2='{MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_2))}")}{(EndTime_1 == null ? "" : $",@EndTime_1='{MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_1))}")}{(EndTime_2 == null ? "" : $",@EndTime_2='{MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_2))}")}{(ChatBotClientFK_1 == null ? "" : $",@ChatBotClientFK_1='{MyCode.Utils.valNull(ChatBotClientFK_1.ToString(), true)}")}{(ChatBotClientFK_2 == null ? "" : $",@ChatBotClientFK_2='{MyCode.Utils.valNull(ChatBotClientFK_2.ToString(), true)}")}";
        }
    }
}
