/*
 * Maps a row of the tbChatBotClient table and builds text from it. The row is serialized to a
 * query-string form, and ToString, ToStringJson and ToStringUrl all derive their output from that
 * one form. The static SysDataSP names a stored procedure shared by every instance, and ALL and
 * the Row* methods build EXECUTE statements around it using the current session user and session
 * id. ChatBotClientParent loads its related row on first read and caches it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

[Table("tbChatBotClient", Schema = "dbo")]
public partial class ChatBotClient
{
    /// <summary>
    /// Static, so setting SysDataSP changes the procedure used by every later ALL/Row* call in the
    /// process, for every instance. The getter is private, so outside code can set it but cannot
    /// read it back.
    /// </summary>
    private static string _SysDataSP = "dtoChatBotClient_Read";
    public static string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }

    /// <summary>
    /// Hides each backing field in the debugger, so only the public properties below show up when
    /// inspecting an instance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ClientName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DbName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Url;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;

    public string _ModelName { get { return "ChatBotClient"; } }

    public string _TableName { get { return "tbChatBotClient"; } }

    public string _SelectSQL { get { return "dtoChatBotClient_Read"; } }

    /// <summary>
    /// Works from the query-string form: it drops "?", turns each "&amp;" into "," and removes "=".
    /// For EntryID=5 and ClientName "A", "&amp;EntryID=5&amp;ClientName=A" becomes
    /// ",EntryID5,ClientNameA" (commas shown quoted in the real output).
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace(@"?","").Replace(@"&", @""",""").Replace(@"=", ""); }

    /// <summary>
    /// Rewrites the query-string form into quoted key/value text. "&amp;IsDeleted=False" becomes
    /// ",\"IsDeleted\":\"False\"", and then the quoted False is replaced by a bare false. Keys with
    /// no value, such as "&amp;DbName", stay as a quoted key with no colon.
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(@"?", "").Replace(@"&", @""",""").Replace(@"=", @""":""").Replace(@"""True""", @"true").Replace(@"""False""", @"false"); }

    /// <summary>
    /// Only EntryID values of 1 or more are written. Null nullable fields are left out entirely,
    /// while empty strings produce a bare key such as "&amp;Url" with no "=". IsDeleted and
    /// SysRowVersion are always written. Dates are concatenated with the current culture's format.
    /// ChatBotClientFK, ChatBotClientNumber and SysRef never appear in this output.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return
            @"?"
            + (EntryID < 1 ? "" : @"&EntryID=" + EntryID + "")
            + (!string.IsNullOrEmpty(ClientName) ? @"&ClientName=" + ClientName + "" : "&ClientName")
            + (!string.IsNullOrEmpty(DbName) ? @"&DbName=" + DbName + "" : "&DbName")
            + (!string.IsNullOrEmpty(Url) ? @"&Url=" + Url + "" : "&Url")
            + (CreatedBy == null ? "" : @"&CreatedBy=" + CreatedBy + "")
            + (CreatedOn == null ? "" : @"&CreatedOn=" + CreatedOn + "")
            + (UpdatedBy == null ? "" : @"&UpdatedBy=" + UpdatedBy + "")
            + (UpdatedOn == null ? "" : @"&UpdatedOn=" + UpdatedOn + "")
            + @"&IsDeleted=" + IsDeleted
            + @"&SysRowVersion=" + SysRowVersion
            + "";
    }

    /// <summary>
    /// Drops "&amp;IsDeleted=False" before removing every "&amp;", so a row that is not deleted
    /// carries no IsDeleted text. For example,
    /// "?&amp;EntryID=5&amp;ClientName=A&amp;IsDeleted=False&amp;SysRowVersion=0" becomes
    /// "EntryID=5ClientName=ASysRowVersion=0".
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace(@"?", "").Replace(@"&IsDeleted=False", "").Replace(@"&", ""); }

    /// <summary>
    /// Any exception raised inside is rethrown as an ErpException whose message starts with
    /// "Err=40010" and the text looked up for 40010. The outer and inner exception messages are
    /// appended, each preceded by "&lt;br /&gt;".
    /// </summary>
    public virtual async Task<ICollection<ChatBotIntro>> ChatBotIntroChatBotClientFKs(string sqlFilter = "")
    {
        try
        {
            ICollection<ChatBotIntro> Items = JsonConvert.DeserializeObject<ICollection<ChatBotIntro>>(0 == 0 ? "[]" : (await ErpWeb.Services.Models.Json.EXEC_SQL("dtoChatBotIntro_Read @EntryID=" + EntryID + ", @ChatBotClientFK=NULL__Int32, " + sqlFilter + " ")).ContentAsJson()).ReplaceDates();
            return Items;
        }
        catch (Exception exc) { throw new ErpException("Err=40010" + " [" + ErpWeb.Services.Models.DTO.ErrorMessage_X("40010") + "]" + ((exc != null && exc.Message != null) ? "<br />" + exc.Message : "") + ((exc != null && exc.InnerException != null && exc.InnerException.Message != null) ? "<br />" + exc.InnerException.Message : "") + ""); }
    }

    public virtual async Task<ICollection<ChatBotNumbers>> ChatBotNumbersChatBotClientFKs(string sqlFilter = "")
    {
        try
        {
            ICollection<ChatBotNumbers> Items = JsonConvert.DeserializeObject<ICollection<ChatBotNumbers>>(0 == 0 ? "[]" : (await ErpWeb.Services.Models.Json.EXEC_SQL("dtoChatBotNumbers_Read @EntryID=" + EntryID + ", @ChatBotClientFK=NULL__Int32, " + sqlFilter + " ")).ContentAsJson()).ReplaceDates();
            return Items;
        }
        catch (Exception exc) { throw new ErpException("Err=40010" + " [" + ErpWeb.Services.Models.DTO.ErrorMessage_X("40010") + "]" + ((exc != null && exc.Message != null) ? "<br />" + exc.Message : "") + ((exc != null && exc.InnerException != null && exc.InnerException.Message != null) ? "<br />" + exc.InnerException.Message : "") + ""); }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search=" + Utils.valNull(search)
            + @", @PageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + @", @RowspPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "") {
        return @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search=" + Utils.valNull(search)
            + @", @FirstRowOnPage=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "") {
        return @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search=" + Utils.valNull(search)
            + @", @LastRowOnPage=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "") {
        return @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search=" + Utils.valNull(search)
            + @", @PreviousRowFK=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "") {
        return @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + @", @Search=" + Utils.valNull(search)
            + @", @NextRowFK=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public int ChatBotClientFK { get; set; }
    /// <summary>
    /// Cache for ChatBotClientParent. It stays null until the first successful lookup, so a lookup
    /// that finds no row is repeated on every later read.
    /// </summary>
    private ChatBotClient _chatBotClientParent;
    /// <summary>
    /// Returns null without querying when ChatBotClientFK is below 1. Otherwise the first read runs
    /// a SELECT by EntryID through DTO.ChatBotClient_X and keeps the first row found.
    /// </summary>
    [ForeignKey("ChatBotClientFK")]
    public virtual ChatBotClient ChatBotClientParent { get { return ChatBotClientFK < 1 ? null : _chatBotClientParent ?? (_chatBotClientParent = DTO.ChatBotClient_X("SELECT * FROM tbChatBotClient WHERE EntryID=" + ChatBotClientFK.ToString()).FirstOrDefault()); } }
    public string ChatBotClientNumber { get; set; }
    public string ClientName { get { return _ClientName; } set { _ClientName = value; } }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string DbName { get { return _DbName; } set { _DbName = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public string SysRef { get; set; }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    public string Url { get { return _Url; } set { _Url = value; } }
}
