/*
 * Builds the T-SQL command string for a newspaper search stored procedure. Search() always sends
 * @O=1, the session user and the session id. It then appends a named parameter for each entry ID,
 * name or publisher filter that is not null. Callers set the public properties first and then call
 * Search().
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models {
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class NewsPaper_Search {
    public NewsPaper_Search() { }
    /// <summary>
    /// This is the default procedure name. Its getter is private, and the Bind attribute keeps
    /// request data from setting it during MVC model binding.
    /// </summary>
    private string _SysDataSP = "[dbo].[_DataIu-NewsPaper]";
    public string SysDataSP {
       private get { return _SysDataSP;} set { _SysDataSP = value;}
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _NewsPaperName_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _NewsPaperName_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Publisher_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Publisher_2;

    public string Search()
    {
      // Each filter is appended only when it has a value. With only Publisher_2 = 3 set, the
      // string ends with ",@Publisher_2=" followed by valNull("3", true).
      return "exec " + SysDataSP + " @O=1"
        + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
        + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
        + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
        + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
        + (NewsPaperName_1 == null ? "" : ",@NewsPaperName_1=" + Utils.valNull(NewsPaperName_1, false))
        + (!Publisher_1.HasValue ? "" : ",@Publisher_1=" + Utils.valNull(Publisher_1.ToString(), true))
        + (!Publisher_2.HasValue ? "" : ",@Publisher_2=" + Utils.valNull(Publisher_2.ToString(), true))
        ;
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      /// <summary>
      /// Each property reads and writes its backing field directly, with no validation.
      /// </summary>
      public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public string NewsPaperName_1 { get { return _NewsPaperName_1; } set { _NewsPaperName_1 = value; } }
      public int? Publisher_1 { get { return _Publisher_1; } set { _Publisher_1 = value; } }
      public int? Publisher_2 { get { return _Publisher_2; } set { _Publisher_2 = value; } }
  }
}
