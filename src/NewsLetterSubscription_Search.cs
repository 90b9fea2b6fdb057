/*
 * Collects optional filters for newsletter subscriptions and, through Search, turns the set ones
 * into a request string. The string starts with the instance's SysDataSP, then the session user
 * id, a comma and the session id, followed by one "&Name=value" pair per non-null filter. The MVC
 * Bind attribute keeps SysDataSP out of model binding, so request values never fill it.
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
  // ErpWeb.Services.Models.NewsLetterSubscription_Search
  //
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class NewsLetterSubscription_Search
  {
    #region	Fields, searcheable
    /// <summary>
    /// Each filter field starts null, which leaves that filter out of the Search string.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Email_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _EntryID_2 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsDeleted_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _NewsLetterFK_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _NewsLetterName_1 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _NewsLetterFK_2 = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean? _IsActive_1 = null;
    #endregion

    //
    // Constructor
    //
    public NewsLetterSubscription_Search()
    {
    }

    //
    // Search(...)
    //
    public string Search()
    {
			// Unlike the NewsLetter search, the session id here goes through
			// MyCode.Utils.SingleQuotesExceptNull. Only null skips a filter, so an empty Email_1
			// still adds "&Email_1=". Numbers and IsActive_1 are passed to valNull with true,
			// Email_1 with false. E.g. EntryID_1 5 alone gives SysDataSP + user id + "," + the
			// processed session id + "&EntryID_1=" + valNull("5", true).
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : 						"&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : 						"&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(Email_1 == null ? "" : 						"&Email_1=" + MyCode.Utils.valNull(Email_1, false)) +
				(NewsLetterFK_1 == null ? "" : 						"&NewsLetterFK_1=" + MyCode.Utils.valNull(NewsLetterFK_1.ToString(), true)) +
				(NewsLetterFK_2 == null ? "" : 						"&NewsLetterFK_2=" + MyCode.Utils.valNull(NewsLetterFK_2.ToString(), true)) +
				(IsActive_1 == null ? "" : 						"&IsActive_1=" + MyCode.Utils.valNull(IsActive_1.ToString(), true));
		}
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string Email_1 { get { return _Email_1; } set { _Email_1 = value; } }
      /// <summary>
      /// EntryID_1 and EntryID_2 are sent as separate parameters; Search does not compare them.
      /// </summary>
      public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
      public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
      public Boolean? IsActive_1 { get { return _IsActive_1; } set { _IsActive_1 = value; } }
      public Int32? NewsLetterFK_1 { get { return _NewsLetterFK_1; } set { _NewsLetterFK_1 = value; } }
      public Int32? NewsLetterFK_2 { get { return _NewsLetterFK_2; } set { _NewsLetterFK_2 = value; } }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string SysDataSP { get; set; }
  }
}
