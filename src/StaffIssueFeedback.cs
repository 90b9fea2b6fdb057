/*
 * Maps a row of tbStaffIssueFeedback and builds parameter strings and request URLs from it.
 * ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and differ only in
 * the replacements applied afterwards. The two parent properties fetch the linked progress entry
 * and employee through DTO on first access and keep them in private fields. The static SysDataSP
 * is shared by every instance; ALL and the Row methods append it to Options.RootURL with the
 * session's user id and session id. StaffIssueFeedback_Search builds the same prefix from its own
 * per-instance copy and then adds filter parameters.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
 [Table("tbStaffIssueFeedback", Schema="dbo")]
 public partial class StaffIssueFeedback {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int EntryID_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int StaffIssueProgressFK_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte ActionRating_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ActionComment_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int FeedbackBy_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? CreatedBy_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? CreatedOn_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? UpdatedBy_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? UpdatedOn_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool IsDeleted_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long SysRowVersion_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string SysRef_Value;
  private static string SysDataSP_Value = DTO.StaffIssueFeedback_DataSP;
  public string _ModelName { get { return "StaffIssueFeedback"; } }
  public string _TableName { get { return "tbStaffIssueFeedback"; } } 
  /// <summary>
  /// The text ends in "WHERE " with a trailing space, so callers must append a condition to get a
  /// complete statement.
  /// </summary>
  public string _SelectSQL { get { return "SELECT * FROM " + _TableName + " WHERE "; } }
  /// <summary>
  /// Caches for the two parent getters, filled on their first successful lookup.
  /// </summary>
  private StaffIssueProgress StaffIssueProgressStaffIssueProgressFK_Value;
  private Employee EmployeeFeedbackBy_Value;
  /// <summary>
  /// Uses the parameter string without parents and then strips every "&amp;", including any inside
  /// ActionComment or SysRef. For example,
  /// "?EntryID=5&amp;ActionRating=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;" becomes
  /// "?EntryID=5ActionRating=3IsDeleted=FalseSysRowVersion=0".
  /// </summary>
  public override string ToString() {
   return ToStringUrlParameters().Replace("/Services.ashx", "").Replace("Services.ashx", "?").Replace("&", "");
  }
  /// <summary>
  /// withParents defaults to true, so the progress and employee strings are nested inside this one,
  /// each with its own leading "?". Building them may run the parent queries.
  /// </summary>
  public string ToStringJson(bool withParents = true) {
   // Only "&amp;" becomes "%26"; plain "&" separators stay. Lowercase "%3f" escapes are
   // upper-cased.
   return ToStringUrlParameters(withParents).Replace("/Services.ashx", "").Replace("Services.ashx", "?").Replace("&amp;", "%26").Replace("%3f", "%3F").Replace("%3f", "%3F");
  }
  /// <summary>
  /// Writes "?" and then name=value&amp; pairs in a fixed order. Ids below 1, nullable fields
  /// without a value and empty strings are skipped, while IsDeleted and SysRowVersion are always
  /// written. Values go in as raw ToString text, and dates use the current culture's format. For
  /// example, EntryID 5 and ActionRating 3 with everything else empty, IsDeleted false and
  /// SysRowVersion 0 gives
  /// "?EntryID=5&amp;ActionRating=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
  /// </summary>
  public string ToStringUrlParameters(bool withParents = false) {
   return "?" 
     + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
     + (this.StaffIssueProgressFK < 1 ? "" : (withParents ? "StaffIssueProgressStaffIssueProgressFK=" + this.StaffIssueProgressStaffIssueProgressFK.ToStringUrlParameters(withParents) + "&" : "StaffIssueProgressFK=" + this.StaffIssueProgressFK.ToString() + "&"))
     + (this.ActionRating < 1 ? "" : "ActionRating=" + this.ActionRating.ToString() + "&")
     + ((String.IsNullOrEmpty(this.ActionComment)) ? "" : "ActionComment=" + this.ActionComment + "&")
     + (this.FeedbackBy < 1 ? "" : (withParents ? "EmployeeFeedbackBy=" + this.EmployeeFeedbackBy.ToStringUrlParameters(withParents) + "&" : "FeedbackBy=" + this.FeedbackBy.ToString() + "&"))
     + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
     + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
     + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
     + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
     + "IsDeleted=" + this.IsDeleted.ToString() + "&"
     + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
     + ((String.IsNullOrEmpty(this.SysRef)) ? "" : "SysRef=" + this.SysRef + "&")
     + "";
  }
  /// <summary>
  /// Takes the string without parents and removes every "?" and "&amp;", so the example above gives
  /// "EntryID=5ActionRating=3IsDeleted=FalseSysRowVersion=0".
  /// </summary>
  public string ToStringUrl() {
   return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
  }
  #region "Parents"
  [ForeignKey("StaffIssueProgressFK")]
  [InverseProperty("StaffIssueFeedbackStaffIssueProgressFKs")]
  public virtual StaffIssueProgress StaffIssueProgressStaffIssueProgressFK {
   // Returns null without a query when StaffIssueProgressFK is below 1. Otherwise the first read
   // runs a DTO query on EntryID and stores the result, and later reads reuse it even if
   // StaffIssueProgressFK has since changed. When no row matches, FirstOrDefault gives null,
   // nothing is cached, and the next read queries again.
   get {
    return (this.StaffIssueProgressFK < 1) ? null : 
     this.StaffIssueProgressStaffIssueProgressFK_Value == null ? 
     this.StaffIssueProgressStaffIssueProgressFK_Value = DTO.StaffIssueProgress_X("SELECT * FROM tbStaffIssueProgress WHERE EntryID = " + this.StaffIssueProgressFK.ToString()).FirstOrDefault() :
     this.StaffIssueProgressStaffIssueProgressFK_Value;
   }
  }
  [ForeignKey("FeedbackBy")]
  [InverseProperty("StaffIssueFeedbackFeedbackBys")]
  public virtual Employee EmployeeFeedbackBy {
   // Follows the same lazy pattern as the progress parent, keyed on FeedbackBy against tbEmployee,
   // with the same null and caching rules.
   get {
    return (this.FeedbackBy < 1) ? null : 
     this.EmployeeFeedbackBy_Value == null ? 
     this.EmployeeFeedbackBy_Value = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.FeedbackBy.ToString()).FirstOrDefault() :
     this.EmployeeFeedbackBy_Value;
   }
  }
  #endregion
  /// <summary>
  /// The getter is private, so outside code can replace the endpoint but cannot read it. A change
  /// affects every later ALL and Row call of this class, but not StaffIssueFeedback_Search, which
  /// keeps its own copy.
  /// </summary>
  public static string SysDataSP { 
   private get { return SysDataSP_Value; } 
   set { SysDataSP_Value = value; }
  }
  /// <summary>
  /// The search text passes through Utils.valNull and is then encoded by HttpUtility.UrlEncode,
  /// which turns a space into "+". Page values use the invariant culture, so the defaults end the
  /// URL with "&amp;pgno=1&amp;pgsize=25".
  /// </summary>
  public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&pgno=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pgsize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  /// <summary>
  /// The Row URLs share ALL's prefix and search encoding and differ only in the final key that
  /// carries id: first here, then last, prev and nxt.
  /// </summary>
  public static string RowFirst(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowLast(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowPrevious(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&prev=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowNext(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&nxt=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

     // Columns used by the class and its callers (DTO readers, searches) that no file declared.
     public string ActionComment { get; set; }
     /// <summary>
     /// A rating of 0 is left out of the parameter strings.
     /// </summary>
     public byte ActionRating { get; set; }
     public int? CreatedBy { get; set; }
     public DateTime? CreatedOn { get; set; }
     public int EntryID { get; set; }
     public int FeedbackBy { get; set; }
     public bool IsDeleted { get; set; }
     /// <summary>
     /// A value below 1 means no parent: the parent getter returns null and the parameter string
     /// omits the field.
     /// </summary>
     public int StaffIssueProgressFK { get; set; }
     public string SysRef { get; set; }
     /// <summary>
     /// Written to every parameter string, even when it is 0.
     /// </summary>
     public long SysRowVersion { get; set; }
     public int? UpdatedBy { get; set; }
     public DateTime? UpdatedOn { get; set; }
 }
}

namespace ErpWeb.Services.Models
{  
 using System.ComponentModel.DataAnnotations.Schema;
 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
 public partial class  StaffIssueFeedback_Search {
  /// <summary>
  /// Each filter comes as a _1 and _2 pair per column, and Search writes a value only when it is
  /// set.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? EntryID_1_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? StaffIssueProgressFK_1_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? ActionRating_1_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ActionComment_1_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? FeedbackBy_1_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? EntryID_2_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? StaffIssueProgressFK_2_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? ActionRating_2_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ActionComment_2_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? FeedbackBy_2_Value;
  /// <summary>
  /// A per-instance copy taken from DTO.StaffIssueFeedback_DataSP at construction. The Bind
  /// attribute on the class keeps MVC model binding from setting it from request data.
  /// </summary>
  private string SysDataSP_Value = DTO.StaffIssueFeedback_DataSP;
  public StaffIssueFeedback_Search() {} 
  public string SysDataSP { private get { return this.SysDataSP_Value; } set { this.SysDataSP_Value = value; }}
  /// <summary>
  /// Starts with the same root, endpoint, user id and session id as ALL. It then appends
  /// "&amp;Name1=" or "&amp;Name2=" only for criteria that have a value, in the order EntryID,
  /// StaffIssueProgressFK, ActionRating, ActionComment, FeedbackBy. ActionComment_1 is written
  /// whenever it is not null, even when it is empty. Values pass through Utils.valNull and are not
  /// URL-encoded here.
  /// </summary>
  public string Search() {
   return Options.RootURL + this.SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) 
     + ((!this.EntryID_1.HasValue) ? "" : "&EntryID1=" + Utils.valNull(this.EntryID_1.ToString(), true))
     + ((!this.EntryID_2.HasValue) ? "" : "&EntryID2=" + Utils.valNull(this.EntryID_2.ToString(), true))
     + ((!this.StaffIssueProgressFK_1.HasValue) ? "" : "&StaffIssueProgressFK1=" + Utils.valNull(this.StaffIssueProgressFK_1.ToString(), true))
     + ((!this.StaffIssueProgressFK_2.HasValue) ? "" : "&StaffIssueProgressFK2=" + Utils.valNull(this.StaffIssueProgressFK_2.ToString(), true))
     + ((!this.ActionRating_1.HasValue) ? "" : "&ActionRating1=" + Utils.valNull(this.ActionRating_1.ToString(), true))
     + ((!this.ActionRating_2.HasValue) ? "" : "&ActionRating2=" + Utils.valNull(this.ActionRating_2.ToString(), true))
     + ((this.ActionComment_1 == null) ? "" : "&ActionComment1=" + Utils.valNull(this.ActionComment_1, false))
     + ((!this.FeedbackBy_1.HasValue) ? "" : "&FeedbackBy1=" + Utils.valNull(this.FeedbackBy_1.ToString(), true))
     + ((!this.FeedbackBy_2.HasValue) ? "" : "&FeedbackBy2=" + Utils.valNull(this.FeedbackBy_2.ToString(), true))
     + "";
  }
     // Columns used by the class and its callers (DTO readers, searches) that no file declared.
     public string ActionComment_1 { get; set; }
     public byte? ActionRating_1 { get; set; }
     public byte? ActionRating_2 { get; set; }
     public int? EntryID_1 { get; set; }
     public int? EntryID_2 { get; set; }
     public int? FeedbackBy_1 { get; set; }
     public int? FeedbackBy_2 { get; set; }
     public int? StaffIssueProgressFK_1 { get; set; }
     public int? StaffIssueProgressFK_2 { get; set; }
 }
}
