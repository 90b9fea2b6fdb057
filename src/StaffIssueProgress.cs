/*
 * Maps a row of tbStaffIssueProgress, builds parameter strings and request URLs from it, and
 * reaches its related rows in both directions. The string methods follow the feedback model's
 * pattern, nesting the parent assignment when parents are requested. The assignment parent is
 * loaded through DTO on first access and cached. Both child lists are fetched through
 * APIRestClient on every call, keyed by this row's EntryID. ALL and the Row methods escape the
 * search text with Uri.EscapeDataString.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
 [Table("tbStaffIssueProgress", Schema="dbo")]
 public partial class StaffIssueProgress {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int EntryID_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int StaffIssueAssignmentFK_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? ActionCount_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string ActionTaken_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? DateActionCompleted_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? DaysUsed_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? HoursUsed_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? NextActionDate_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? CreatedBy_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? CreatedOn_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? UpdatedBy_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? UpdatedOn_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool IsDeleted_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long SysRowVersion_Value;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string SysRef_Value;
  /// <summary>
  /// A static default endpoint shared by every instance until it is replaced through the SysDataSP
  /// setter.
  /// </summary>
  private static string SysDataSP_Value = "https://erp.example/api.aspx/StaffIssueProgress_DataSP";
  public string _ModelName { get { return "StaffIssueProgress"; } }
  public string _TableName { get { return "tbStaffIssueProgress"; } } 
  public string _SelectSQL { get { return "SELECT * FROM " + _TableName + " WHERE "; } }
  private StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK_Value;
  /// <summary>
  /// Strips every "&amp;" from the parent-free parameter string. For example, EntryID 7 and
  /// DaysUsed 2, with IsDeleted false and SysRowVersion 0, gives
  /// "?EntryID=7DaysUsed=2IsDeleted=FalseSysRowVersion=0".
  /// </summary>
  public override string ToString() {
   return ToStringUrlParameters().Replace("/Services.ashx", "").Replace("Services.ashx", "?").Replace("&", "");
  }
  public string ToStringJson(bool withParents = true) {
   // Parents are included by default, so the assignment's parameter string is nested inside this
   // one. Only "&amp;" is turned into "%26".
   return ToStringUrlParameters(withParents).Replace("/Services.ashx", "").Replace("Services.ashx", "?").Replace("&amp;", "%26").Replace("%3f", "%3F").Replace("%3f", "%3F");
  }
  /// <summary>
  /// Skips an EntryID or StaffIssueAssignmentFK below 1, nullable fields without a value and empty
  /// strings, while IsDeleted and SysRowVersion always appear. Dates use the current culture's
  /// default text. With withParents set, the assignment's own string, starting with "?", is nested
  /// after its key, which loads that parent if it is not yet cached.
  /// </summary>
  public string ToStringUrlParameters(bool withParents = false) {
   return "?" 
     + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
     + (this.StaffIssueAssignmentFK < 1 ? "" : (withParents ? "StaffIssueAssignmentStaffIssueAssignmentFK=" + this.StaffIssueAssignmentStaffIssueAssignmentFK.ToStringUrlParameters(withParents) + "&" : "StaffIssueAssignmentFK=" + this.StaffIssueAssignmentFK.ToString() + "&"))
     + (!this.ActionCount.HasValue ? "" : "ActionCount=" + this.ActionCount.ToString() + "&")
     + ((String.IsNullOrEmpty(this.ActionTaken)) ? "" : "ActionTaken=" + this.ActionTaken + "&")
     + (!this.DateActionCompleted.HasValue ? "" : "DateActionCompleted=" + this.DateActionCompleted.ToString() + "&")
     + (!this.DaysUsed.HasValue ? "" : "DaysUsed=" + this.DaysUsed.ToString() + "&")
     + (!this.HoursUsed.HasValue ? "" : "HoursUsed=" + this.HoursUsed.ToString() + "&")
     + (!this.NextActionDate.HasValue ? "" : "NextActionDate=" + this.NextActionDate.ToString() + "&")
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
  /// Returns the parent-free string with every "?" and "&amp;" removed.
  /// </summary>
  public string ToStringUrl() {
   return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
  }
  #region "Parents"
  [ForeignKey("StaffIssueAssignmentFK")]
  [InverseProperty("StaffIssueProgressStaffIssueAssignmentFKs")]
  public virtual StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK {
   // Returns null without a query for an id below 1. Otherwise the parent is loaded once from
   // tbStaffIssueAssignment and reused, even after StaffIssueAssignmentFK changes. A missing row
   // yields null, which is not cached, so the next read queries again.
   get {
    return (this.StaffIssueAssignmentFK < 1) ? null : 
     this.StaffIssueAssignmentStaffIssueAssignmentFK_Value == null ? 
     this.StaffIssueAssignmentStaffIssueAssignmentFK_Value = DTO.StaffIssueAssignment_X("SELECT * FROM tbStaffIssueAssignment WHERE EntryID = " + this.StaffIssueAssignmentFK.ToString()).FirstOrDefault() :
     this.StaffIssueAssignmentStaffIssueAssignmentFK_Value;
   }
  }
  #endregion
   #region "Children"
  /// <summary>
  /// Nothing is cached, so each call sends a new request. sqlFilter is appended directly to the
  /// procedure name, and the only argument is "id|Int32|" plus EntryID, for example "id|Int32|7"
  /// for EntryID 7.
  /// </summary>
  public virtual async Task<ICollection<StaffIssueFeedback>> StaffIssueFeedbackStaffIssueProgressFKs (string sqlFilter = "") {
   return await APIRestClient.GeAsync<StaffIssueFeedback>("StaffIssueFeedback_GetBy_StaffIssueProgressFK_x" + sqlFilter, new string[] { "id|Int32|" + this.EntryID} );
  }
  /// <summary>
  /// Uses the same request shape as the feedback list, for the attachment procedure.
  /// </summary>
  public virtual async Task<ICollection<StaffIssueProgressAttachment>> StaffIssueProgressAttachmentStaffIssueProgressFKs (string sqlFilter = "") {
   return await APIRestClient.GeAsync<StaffIssueProgressAttachment>("StaffIssueProgressAttachment_GetBy_StaffIssueProgressFK_x" + sqlFilter, new string[] { "id|Int32|" + this.EntryID} );
  }
  #endregion
  /// <summary>
  /// Readable only inside the class. Setting it redirects every later ALL and Row URL of this type.
  /// </summary>
  public static string SysDataSP { 
   private get { return SysDataSP_Value; } 
   set { SysDataSP_Value = value; }
  }
  /// <summary>
  /// Uses the same URL layout as the feedback model, but Uri.EscapeDataString turns a space into
  /// "%20" rather than "+". Page values use the invariant culture, giving
  /// "&amp;pgno=1&amp;pgsize=25" with the defaults.
  /// </summary>
  public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pgno=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pgsize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  /// <summary>
  /// The Row methods share this prefix and differ only in the final key, first, last, prev or nxt,
  /// each followed by id.
  /// </summary>
  public static string RowFirst(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowLast(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowPrevious(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&prev=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
  public static string RowNext(int id, string search = "") {
   return Options.RootURL + SysDataSP + "?userid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&nxt=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

     // Columns used by the class and its callers (DTO readers, searches) that no file declared.
     public int? ActionCount { get; set; }
     public string ActionTaken { get; set; }
     public int? CreatedBy { get; set; }
     public DateTime? CreatedOn { get; set; }
     public DateTime? DateActionCompleted { get; set; }
     public int? DaysUsed { get; set; }
     /// <summary>
     /// Serves as the key for both child requests. Values below 1 are left out of the parameter
     /// strings.
     /// </summary>
     public int EntryID { get; set; }
     public int? HoursUsed { get; set; }
     public bool IsDeleted { get; set; }
     public DateTime? NextActionDate { get; set; }
     /// <summary>
     /// A value below 1 means no parent: the getter returns null and the parameter string omits the
     /// field.
     /// </summary>
     public int StaffIssueAssignmentFK { get; set; }
     public string SysRef { get; set; }
     public long SysRowVersion { get; set; }
     public int? UpdatedBy { get; set; }
     public DateTime? UpdatedOn { get; set; }
 }
}
