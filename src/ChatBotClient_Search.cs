/*
 * Builds the text of a SQL EXECUTE statement for a stored procedure from optional search criteria.
 * The session user and session ID always come first, and each criterion property that is null is
 * left out of the parameter list. Callers set the criteria, then call Search to get the statement
 * string.
 */
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class ChatBotClient_Search {
    /// <summary>
    /// Default procedure name. Its getter is private, so only Search reads it. The Bind attribute
    /// keeps MVC model binding from setting it.
    /// </summary>
    private string _SysDataSP = "dtoChatBotClient_Read";
    public string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }

    /// <summary>
    /// These backing fields are hidden from the debugger so that only the public properties show.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ClientName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ClientName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DbName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DbName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Url_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Url_2;

    public string Search()
    {
        // With EntryID_1 = 5 and every other criterion null, the string is "EXECUTE
        // dtoChatBotClient_Read @SessionUserFK=…, @SessionID=…, @EntryID_1=" followed by what
        // Utils.valNull returns for "5".
        return
            @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (ClientName_1 == null ? "" : @", @ClientName_1=" + Utils.valNull(ClientName_1))
            + (DbName_1 == null ? "" : @", @DbName_1=" + Utils.valNull(DbName_1))
            + (Url_1 == null ? "" : @", @Url_1=" + Utils.valNull(Url_1))
            + "";
    }
    /// <summary>
    /// Search reads these properties, and null means the parameter is left out.
    /// </summary>
    public string ClientName_1 { get { return _ClientName_1; } set { _ClientName_1 = value; } }
    public string DbName_1 { get { return _DbName_1; } set { _DbName_1 = value; } }
    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    public string Url_1 { get { return _Url_1; } set { _Url_1 = value; } }
}
