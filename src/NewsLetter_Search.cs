/*
 * Holds optional filters for newsletters and turns the non-null ones into a request string in
 * Search. The string begins with the instance's SysDataSP, the session user id, a comma and the
 * session id as read, then adds one "&Name=value" pair per set filter. Dates go through
 * MyCode.Utils.ToDateString before valNull. SysDataSP is excluded from MVC model binding.
 */
using System;
using System.Web;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
  //
  // ErpWeb.Services.Models.NewsLetter_Search
  //
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class NewsLetter_Search
  {
    #region	Fields, searcheable
    /// <summary>
    /// A null field leaves its filter out of the Search string.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _EntryName_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_2 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _SysRowVersion_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsDeleted_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _FrequencyFK_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _FrequencyName_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _FrequencyFK_2 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _LastIssueDate_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsDefault_1 = null;
    #endregion

    //
    // Constructor
    //
    public NewsLetter_Search()
    {
    }

    //
    // Search(...)
    //
    public string Search()
    {
			// Pairs follow a fixed order: ids, name, frequency keys, issue dates, IsDefault. Only
			// null skips a filter, so an empty EntryName_1 still adds "&EntryName_1=". Example:
			// FrequencyFK_1 2 and IsDefault_1 true append "&FrequencyFK_1=" + valNull("2", true) +
			// "&IsDefault_1=" + valNull("True", true), since a true Boolean? prints "True".
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				(EntryID_1 == null ? "" : 						"&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : 						"&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(EntryName_1 == null ? "" : 						"&EntryName_1=" + MyCode.Utils.valNull(EntryName_1, false)) +
				(FrequencyFK_1 == null ? "" : 						"&FrequencyFK_1=" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true)) +
				(FrequencyFK_2 == null ? "" : 						"&FrequencyFK_2=" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true)) +
				(LastIssueDate_1 == null ? "" : 						"&LastIssueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastIssueDate_1))) +
				(LastIssueDate_2 == null ? "" : 						"&LastIssueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastIssueDate_2))) +
				(IsDefault_1 == null ? "" : 						"&IsDefault_1=" + MyCode.Utils.valNull(IsDefault_1.ToString(), true));
		}
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public string EntryName_1 { get { return _EntryName_1; } set { _EntryName_1 = value; } }
      public Int32? FrequencyFK_1 { get { return _FrequencyFK_1; } set { _FrequencyFK_1 = value; } }
      public Int32? FrequencyFK_2 { get { return _FrequencyFK_2; } set { _FrequencyFK_2 = value; } }
      public Boolean? IsDefault_1 { get { return _IsDefault_1; } set { _IsDefault_1 = value; } }
      /// <summary>
      /// LastIssueDate_1 and LastIssueDate_2 are sent as separate parameters; Search does not
      /// compare them.
      /// </summary>
      public DateTime? LastIssueDate_1 { get { return _LastIssueDate_1; } set { _LastIssueDate_1 = value; } }
      /// <summary>
      /// Unlike the other filters this one is an auto-property with no explicit field; it still
      /// starts null.
      /// </summary>
      public DateTime? LastIssueDate_2 { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string SysDataSP { get; set; }
  }
}
