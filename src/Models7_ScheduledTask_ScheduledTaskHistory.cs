using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// One run of a scheduled job, mapped to the dbo table tbScheduledTaskHistory, with helpers that
  /// build its text forms and its paging and row-navigation request strings.
  /// </summary>
  #if REPEAT // built in ScheduledTaskHistory.cs
  [Table("tbScheduledTaskHistory", Schema = "dbo")]
  #endif
  public partial class ScheduledTaskHistory
  {
    #if REPEAT // built in ScheduledTaskHistory.cs
    public int       EntryID          { get; set; }
    public int       ScheduledTaskFK  { get; set; }
    public DateTime  Execdate         { get; set; }
    public bool      IsCompletedOk    { get; set; }
    public string    ErrorMessage     { get; set; }
    public int?      CreatedBy        { get; set; }
    public DateTime? CreatedOn        { get; set; }
    public int?      UpdatedBy        { get; set; }
    public DateTime? UpdatedOn        { get; set; }
    public bool      IsDeleted        { get; set; }
    public long      SysRowVersion    { get; set; }
    public string    SysRef           { get; set; }
    #endif

    private ScheduledTask scheduledTaskScheduledTaskFK;
    /// <summary>
    /// This prefix is shared by every request string this class builds.
    /// </summary>
    private static string SysDataSP = "spData_";

    /// <summary>
    /// These names are fixed text and stay the same for every instance.
    /// </summary>
    public string _ModelName   { get { return "ScheduledTaskHistory"; } }
    public string _TableName   { get { return "tbScheduledTaskHistory"; } }
    public string _SelectSQL   { get { return "SELECT * FROM zvScheduledTaskHistoryRowSelect AS ScheduledTaskHistory"; } }

    public override string ToString()
    {
      // "&#64;" is turned into "@" before every "&" is stripped. In the other order, "#64;" would
      // be left behind.
      return this.ToStringUrlParameters().Replace(" ", "%20").Replace("&#64;", "@").Replace("&", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      // The parent's parameters are nested by default. Commas, double quotes and backticks are
      // percent-encoded so they cannot break the string when it is embedded in a script.
      return this.ToStringUrlParameters(withParents).Replace(" ", "%20").Replace("&#64;", "@").Replace(",", "%2C").Replace("\"", "%22").Replace("`", "%60");
    }
    /// <summary>
    /// withParents defaults to false here, so only the parent key is written, not the parent's
    /// fields.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      // The result always starts with "&" and ends with "&&", because the last segment ends in "&"
      // and one more is appended. Empty text, missing nullable values and an EntryID below 1 are
      // written as %20, so the key is still present. For example, EntryID 5 and ScheduledTaskFK 3
      // give "&EntryID=5&ScheduledTaskFK=3&Execdate=...".
      return   "&" 
                  + (EntryID       < 1 ? "EntryID=%20&" : "EntryID=" + EntryID + "&")
                  + (ScheduledTaskFK < 1 ? "" : (withParents ? "ScheduledTaskScheduledTaskFK=" + ScheduledTaskScheduledTaskFK.ToStringUrlParameters(withParents) + "&" : "ScheduledTaskFK=" + ScheduledTaskFK + "&"))
                  + "Execdate="         + Execdate.ToString()
                  + "&IsCompletedOk="   + IsCompletedOk.ToString()
                  + "&"
                  + (string.IsNullOrEmpty(ErrorMessage) ? "ErrorMessage=%20&" : "ErrorMessage=" + ErrorMessage + "&")
                  + (!CreatedBy.HasValue     ? "CreatedBy=%20&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                  + (!CreatedOn.HasValue     ? "CreatedOn=%20&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                  + (!UpdatedBy.HasValue     ? "UpdatedBy=%20&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                  + (!UpdatedOn.HasValue     ? "UpdatedOn=%20&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                  + "IsDeleted="        + IsDeleted.ToString()
                  + "&SysRowVersion="   + SysRowVersion.ToString()
                  + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "SysRef=%20&" : "SysRef=" + SysRef + "&")
                  + "&";
    }
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
    }

    #if REPEAT // built in ScheduledTaskHistory.cs
    [ForeignKey("ScheduledTaskFK"), InverseProperty("ScheduledTaskHistoryScheduledTaskFKs")] // relationship
    virtual public Models.ScheduledTask ScheduledTaskScheduledTaskFK
    { get {
              // A key below 1 means there is no parent job, so null is returned and no lookup is
              // made.
              if (ScheduledTaskFK < 1)
                return null;
              // The parent is fetched on first access and cached in the field, so later reads on
              // this instance reuse it. Only the first row of the lookup result is taken.
              if (scheduledTaskScheduledTaskFK == null)
                scheduledTaskScheduledTaskFK = DTO.ScheduledTask_X("To1=ScheduledTaskFK&EntryID=" + ScheduledTaskFK.ToString()).FirstOrDefault();
              return scheduledTaskScheduledTaskFK;
          }
    }
    #endif


    /// <summary>
    /// When a session value is missing, "0" is sent in its place. The page number and page size are
    /// formatted with the invariant culture, so no digit grouping or local digits can reach the
    /// request.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
               + "&DataSource="  + Utils.valNull        (search)
               + "&PageNo="      + pageNo.ToString      (System.Globalization.CultureInfo.InvariantCulture)
               + "&PageSize="    + pageSize.ToString    (System.Globalization.CultureInfo.InvariantCulture)
               ;
    }
    #endif
    /// <summary>
    /// The row-navigation builders all send the same session and search values as ALL, and differ
    /// only in the final key. The id is the row to move from.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public static string RowFirst(int id, string search = "")
    {
      return "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
               + "&DataSource="  + Utils.valNull        (search)
               + "&RowFirst="    + id.ToString          (System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
    /// <summary>
    /// This works the same way as RowFirst, but the id is sent under the RowLast key.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public static string RowLast(int id, string search = "")
    {
      return "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
               + "&DataSource="  + Utils.valNull        (search)
               + "&RowLast="     + id.ToString          (System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
    /// <summary>
    /// This works the same way as RowFirst, but the id is sent under the RowPrevious key.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public static string RowPrevious(int id, string search = "")
    {
      return "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
               + "&DataSource="  + Utils.valNull        (search)
               + "&RowPrevious=" + id.ToString          (System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
    /// <summary>
    /// This works the same way as RowFirst, but the id is sent under the RowNext key.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public static string RowNext(int id, string search = "")
    {
      return "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")
               + "&DataSource="  + Utils.valNull        (search)
               + "&RowNext="     + id.ToString          (System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
  }
  /// <summary>
  /// Holds the filters for searching jobs. A field ending in _1 or _2 is one end of a range, or a
  /// single match value.
  /// </summary>
  public partial class ScheduledTask_Search
  {
    #if REPEAT // built in ScheduledTask_Search.cs
    private Int32?    EntryID_1          {get; set;}
    private Int32?    EntryID_2          {get; set;}
    private String    TaskName_1         {get; set;}
    private String    TaskName_2         {get; set;}
    private Int32?    FrequencyFK_1      {get; set;}
    private Int32?    FrequencyFK_2      {get; set;}
    private String    Interval_1         {get; set;}
    private String    Interval_2         {get; set;}
    private String    Notes_1            {get; set;}
    private String    Notes_2            {get; set;}
    private Boolean?  IsEnabled_1        {get; set;}
    private Boolean?  IsEnabled_2        {get; set;}
    private Boolean?  IsStopOnError_1    {get; set;}
    private Boolean?  IsStopOnError_2    {get; set;}
    private DateTime? LastStartDate_1    {get; set;}
    private DateTime? LastStartDate_2    {get; set;}
    private DateTime? LastEndDate_1      {get; set;}
    private DateTime? LastEndDate_2      {get; set;}
    #endif

    private string SysDataSP = "spData_";

    #if REPEAT // built in ScheduledTask_Search.cs
    public ScheduledTask_Search() { }
    #endif
    /// <summary>
    /// A filter is appended only when it has a value. A null filter leaves out both its key and its
    /// value, so with no filters only the session keys are sent.
    /// </summary>
    public string Search()
    {
      return   "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")

               + (!EntryID_1.HasValue       ? "" : "&EntryID_1="        + Utils.valNull(EntryID_1.ToString(),       true))
               + (!EntryID_2.HasValue       ? "" : "&EntryID_2="        + Utils.valNull(EntryID_2.ToString(),       true))
               + (          TaskName_1 == null ? "" : "&TaskName_1="       + Utils.valNull(TaskName_1,                 false))
               + (!FrequencyFK_1.HasValue   ? "" : "&FrequencyFK_1="    + Utils.valNull(FrequencyFK_1.ToString(),   true))
               + (!FrequencyFK_2.HasValue   ? "" : "&FrequencyFK_2="    + Utils.valNull(FrequencyFK_2.ToString(),   true))
               + (          Interval_1 == null ? "" : "&Interval_1="       + Utils.valNull(Interval_1,                 false))
               + (             Notes_1 == null ? "" : "&Notes_1="          + Utils.valNull(Notes_1,                    false))
               + (!IsEnabled_1.HasValue     ? "" : "&IsEnabled_1="      + Utils.valNull(IsEnabled_1.ToString(),     true))
               + (!IsStopOnError_1.HasValue ? "" : "&IsStopOnError_1="  + Utils.valNull(IsStopOnError_1.ToString(), true))
               + (!LastStartDate_1.HasValue ? "" : "&LastStartDate_1="  + Utils.valNull(Utils.ToDateString(LastStartDate_1)))
               + (!LastStartDate_2.HasValue ? "" : "&LastStartDate_2="  + Utils.valNull(Utils.ToDateString(LastStartDate_2)))
               + (!LastEndDate_1.HasValue   ? "" : "&LastEndDate_1="    + Utils.valNull(Utils.ToDateString(LastEndDate_1)))
               + (!LastEndDate_2.HasValue   ? "" : "&LastEndDate_2="    + Utils.valNull(Utils.ToDateString(LastEndDate_2)));
    }
  }

  /// <summary>
  /// Holds the filters for searching a job's run history, in the same range-pair form as the job
  /// search.
  /// </summary>
  public partial class ScheduledTaskHistory_Search
  {
    #if REPEAT // built in ScheduledTaskHistory.cs
    private Int32?    EntryID_1          {get; set;}
    private Int32?    EntryID_2          {get; set;}
    private Int32?    ScheduledTaskFK_1  {get; set;}
    private Int32?    ScheduledTaskFK_2  {get; set;}
    private DateTime? Execdate_1         {get; set;}
    private DateTime? Execdate_2         {get; set;}
    private Boolean?  IsCompletedOk_1    {get; set;}
    private Boolean?  IsCompletedOk_2    {get; set;}
    private String    ErrorMessage_1     {get; set;}
    private String    ErrorMessage_2     {get; set;}
    #endif

    private string SysDataSP = "spData_";

    public ScheduledTaskHistory_Search() { }
    /// <summary>
    /// This follows the same rules as the job search, with dates written through Utils.ToDateString
    /// before they are appended.
    /// </summary>
    #if REPEAT // built in ScheduledTaskHistory.cs
    public string Search()
    {
      return   "SELECT * FROM " + SysDataSP
               + "?UserEntryID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
               + "&SessionID="   + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0")

               + (!EntryID_1.HasValue       ? "" : "&EntryID_1="        + Utils.valNull(EntryID_1.ToString(),       true))
               + (!EntryID_2.HasValue       ? "" : "&EntryID_2="        + Utils.valNull(EntryID_2.ToString(),       true))
               + (!ScheduledTaskFK_1.HasValue ? "" : "&ScheduledTaskFK_1="  + Utils.valNull(ScheduledTaskFK_1.ToString(), true))
               + (!ScheduledTaskFK_2.HasValue ? "" : "&ScheduledTaskFK_2="  + Utils.valNull(ScheduledTaskFK_2.ToString(), true))
               + (!Execdate_1.HasValue      ? "" : "&Execdate_1="       + Utils.valNull(Utils.ToDateString(Execdate_1)))
               + (!Execdate_2.HasValue      ? "" : "&Execdate_2="       + Utils.valNull(Utils.ToDateString(Execdate_2)))
               + (!IsCompletedOk_1.HasValue ? "" : "&IsCompletedOk_1="  + Utils.valNull(IsCompletedOk_1.ToString(), true))
               + (    ErrorMessage_1 == null ? "" : "&ErrorMessage_1="  + Utils.valNull(ErrorMessage_1,             false));
    }
    #endif
  }
}
