/*
 * Maps a row of tbChatBotNumbers that points at a ChatBotClient through ChatBotClientFK. Text
 * output comes from a single query-string builder, which can optionally embed the parent client's
 * own parameters. The parent is loaded once on demand and cached. A static SysDataSP drives the
 * ALL and Row* EXECUTE builders in the same way as on ChatBotClient.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

[Table("tbChatBotNumbers", Schema = "dbo")]
public partial class ChatBotNumbers
{
    /// <summary>
    /// Shared by all instances. Setting it redirects every later ALL/Row* statement, and the
    /// private getter keeps it write-only from outside.
    /// </summary>
    private static string _SysDataSP = "dtoChatBotNumbers_Read";
    public static string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _ChatBotClientFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _ReceivingNumber;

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

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _DeviceID;

    public string _ModelName { get { return "ChatBotNumbers"; } }

    public string _TableName { get { return "tbChatBotNumbers"; } }

    public string _SelectSQL { get { return "dtoChatBotNumbers_Read"; } }

    /// <summary>
    /// Uses the query-string form without the parent, replacing "&amp;" with a quoted comma and
    /// removing "=".
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace(@"?","").Replace(@"&", @""",""").Replace(@"=", ""); }

    /// <summary>
    /// withParents defaults to true here, so producing this text reads
    /// ChatBotClientChatBotClientFK. For a row with FK 1 or more, that can run a database lookup
    /// the first time.
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(@"?", "").Replace(@"&", @""",""").Replace(@"=", @""":""").Replace(@"""True""", @"true").Replace(@"""False""", @"false"); }

    /// <summary>
    /// When ChatBotClientFK is 1 or more, withParents chooses between "&amp;ChatBotClientFK=7" and
    /// the parent's whole parameter string, leading "?" included, after
    /// "&amp;ChatBotClientChatBotClientFK=". If the parent lookup returns null, the nested call
    /// throws. A null ReceivingNumber, SysRef or DeviceID gives a bare key; empty SysRef or
    /// DeviceID does the same.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return
            @"?"
            + (EntryID < 1 ? "" : @"&EntryID=" + EntryID + "")
            + (ChatBotClientFK < 1 ? "" : (withParents ? @"&ChatBotClientChatBotClientFK="+ ChatBotClientChatBotClientFK.ToStringUrlParameters(withParents)+"" : @"&ChatBotClientFK=" + ChatBotClientFK + ""))
            + (ReceivingNumber == null ? "&ReceivingNumber" : @"&ReceivingNumber=" + ReceivingNumber + "")
            + (CreatedBy == null ? "" : @"&CreatedBy=" + CreatedBy + "")
            + (CreatedOn == null ? "" : @"&CreatedOn=" + CreatedOn + "")
            + (UpdatedBy == null ? "" : @"&UpdatedBy=" + UpdatedBy + "")
            + (UpdatedOn == null ? "" : @"&UpdatedOn=" + UpdatedOn + "")
            + @"&IsDeleted=" + IsDeleted
            + @"&SysRowVersion=" + SysRowVersion
            + @"&"
            + (!string.IsNullOrEmpty(SysRef) ? @"&SysRef=" + SysRef + "" : "&SysRef")
            + (!string.IsNullOrEmpty(DeviceID) ? @"&DeviceID=" + DeviceID + "" : "&DeviceID")
            + "";
    }

    /// <summary>
    /// Called without parents, so it never triggers the parent lookup. "&amp;IsDeleted=False" is
    /// removed before all "&amp;" separators are stripped.
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace(@"?", "").Replace(@"&IsDeleted=False", "").Replace(@"&", ""); }

    /// <summary>
    /// Below 1 means there is no parent, and null is returned without a query. Otherwise the first
    /// read selects the client by EntryID and caches it in the field below. If no row is found,
    /// nothing is cached and the lookup is repeated on the next read.
    /// </summary>
    [ForeignKey("ChatBotClientFK")]
    [InverseProperty("ChatBotNumbersChatBotClientFKs")]
    public virtual ChatBotClient ChatBotClientChatBotClientFK { get { if (ChatBotClientFK < 1) { return null;  } return _ChatBotClientChatBotClientFK ?? (_ChatBotClientChatBotClientFK = DTO.ChatBotClient_X(@"SELECT * FROM tbChatBotClient WHERE EntryID=" + ChatBotClientFK).FirstOrDefault()); } }

    private ChatBotClient _ChatBotClientChatBotClientFK;

    /// <summary>
    /// Builds, without running it, a paged EXECUTE of SysDataSP for the current session, with
    /// invariant-formatted page number and size.
    /// </summary>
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
    public int ChatBotClientFK { get { return _ChatBotClientFK; } set { _ChatBotClientFK = value; } }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string DeviceID { get { return _DeviceID; } set { _DeviceID = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public decimal? ReceivingNumber { get { return _ReceivingNumber; } set { _ReceivingNumber = value; } }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
}
