/*
 * Holds search filters for restriction types and builds a SQL select over a search function,
 * passing the session's user entry ID and session ID before the filter values.
 */
namespace ErpWeb.Services.Models
{
  using System.Diagnostics;
  using ErpWeb.Services.MyCode;

  /// <summary>
  /// Excluding SysDataSP keeps model binding from setting the function-name prefix from request
  /// data.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class RestrictionType_Search
  {
    

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    public int?  EntryID_1
    {
      get => _EntryID_1;
      set => _EntryID_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    public int?  EntryID_2
    {
      get => _EntryID_2;
      set => _EntryID_2 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RestrictionTypeName_1;
    public string RestrictionTypeName_1
    {
      get => _RestrictionTypeName_1;
      set => _RestrictionTypeName_1 = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RestrictionTypeName_2;
    
    /// <summary>
    /// The prefix gets "Search" appended in Search(), and it can be set but not read from outside.
    /// </summary>
    public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } private string _SysDataSP = "dbo.usp_ModelCore_RestrictionType_";
    /// <summary>
    /// Filters are appended comma-first in a fixed order, so argument positions must match the
    /// function's parameters; missing session values become the literal NULL.
    /// </summary>
    public string Search() =>    "select * from " + SysDataSP + "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
    /*EntryID_1*/ ("," + Utils.valNull(EntryID_1?.ToString(), true)) + 
    /*EntryID_2*/ ("," + Utils.valNull(EntryID_2?.ToString(), true)) + 
    /*RestrictionTypeName_1*/ ("," + Utils.valNull(RestrictionTypeName_1, false));
    
  }
}
