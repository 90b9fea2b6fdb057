/*
 * Maps one row of tbDataChangeRequestProcessing and builds SQL text for it without running any of
 * it, except the parent lookups. Three parent records are fetched on demand through DTO queries
 * keyed by the foreign-key ints and then cached per instance. ToStringUrlParameters is the single
 * serializer, and ToString, ToStringJson and ToStringUrl only post-process its output. Static
 * builders produce EXEC strings for paging and row navigation against the procedure named in
 * SysDataSP. The companion search class appends only the criteria that are set as named procedure
 * parameters.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbDataChangeRequestProcessing", Schema = "dbo")]
  public partial class DataChangeRequestProcessing
  {
    public DataChangeRequestProcessing()
    {
    }

    public string _ModelName => "DataChangeRequestProcessing";
    public string _TableName => "tbDataChangeRequestProcessing";
    /// <summary>
    /// Selects every column, with the table aliased to the model name.
    /// </summary>
    public string _SelectSQL => "SELECT " +
"DataChangeRequestProcessing.* " +

    "FROM tbDataChangeRequestProcessing as DataChangeRequestProcessing";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int DataChangeRequestProcessing_id_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int DataChangeRequestFK_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int DataChangeRequestProcessingActionFK_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ActionBy_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime DateStarted_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? DateCompleted_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string Notes_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? CreatedBy_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? CreatedOn_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? UpdatedBy_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? UpdatedOn_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool IsDeleted_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long SysRowVersion_;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string SysRef_;

    /// <summary>
    /// Turns the query string into a single token: the leading "?" is dropped, "&amp;" becomes "||"
    /// and "=" becomes "~~", so "?EntryID=7&amp;IsDeleted=False" yields
    /// "EntryID~~7||IsDeleted~~False". The replacements also hit any "&amp;" or "=" inside values
    /// such as Notes.
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters().Replace("&", "||").Replace("=", "~~").Replace("?", "");
    }

    /// <summary>
    /// Defaults to withParents = true, so each parent's own parameter string is nested in place of
    /// its key. Beyond ToString's swaps it also rewrites "%", "#" and "+", but it does not remove
    /// "?", so the leading "?" and every nested parent's leading "?" remain.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("&", "||").Replace("=", "~~").Replace("%", "!!").Replace("#", "$$").Replace("+", "::");
    }

    /// <summary>
    /// Emits "name=value&amp;" segments and skips keys below 1 and null or empty optional values.
    /// DateStarted, IsDeleted and SysRowVersion are always written, using current-culture ToString.
    /// With EntryID 7, DataChangeRequestFK 3 and withParents false, the result starts
    /// "?EntryID=7&amp;DataChangeRequestFK=3&amp;". When withParents is true, each key is replaced
    /// by the parent property name and the parent's full string, which is loaded through the lazy
    /// getters below. Message is the one property never written.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return
        "?" +
        (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
(DataChangeRequestFK < 1 ? "" : (withParents) ? "DataChangeRequestDataChangeRequestFK=" + DataChangeRequestDataChangeRequestFK.ToStringUrlParameters(withParents) + "&" : "DataChangeRequestFK=" + DataChangeRequestFK.ToString() + "&") +
(DataChangeRequestProcessingActionFK < 1 ? "" : (withParents) ? "DataChangeRequestProcessingActionDataChangeRequestProcessingActionFK=" + DataChangeRequestProcessingActionDataChangeRequestProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "DataChangeRequestProcessingActionFK=" + DataChangeRequestProcessingActionFK.ToString() + "&") +
(ActionBy < 1 ? "" : (withParents) ? "EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&") +
"DateStarted=" +
DateStarted.ToString() + "&" +
(DateCompleted == null ? "" : "DateCompleted=" + DateCompleted.ToString() + "&") +
(string.IsNullOrEmpty(Notes) == true ? "" : "Notes=" + Notes + "&") +
(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
(CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
(UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
(UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
"IsDeleted=" +
IsDeleted.ToString() + "&" +
"SysRowVersion=" +
SysRowVersion.ToString() + "&" +
(string.IsNullOrEmpty(SysRef) == true ? "" : "SysRef=" + SysRef + "&") +

        "DataChangeRequestProcessing_id_=0"; //this one (at the end) does not need "&" (it is a dummy value to avoid checking this)
    }

    /// <summary>
    /// Strips the "?", the trailing dummy pair and every "&amp;" without putting a separator in
    /// their place, so segments run together, for example "EntryID=7DataChangeRequestFK=3".
    /// </summary>
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("?", "").Replace("DataChangeRequestProcessing_id_=0", "").Replace("&", "");
    }
    /// <summary>
    /// Per-instance cache for the DataChangeRequestDataChangeRequestFK getter; it starts empty.
    /// </summary>
    private DataChangeRequest DataChangeRequest_;
    [ForeignKey("DataChangeRequestFK")]
    [InverseProperty("DataChangeRequestProcessingDataChangeRequestFKs")]
    public virtual DataChangeRequest DataChangeRequestDataChangeRequestFK
    {
      get
      {
        // A key below 1 returns null without querying. Otherwise the first row of the query is
        // stored on first read and reused afterwards, even if the key changes later. If no row is
        // found, null is stored, so the same query runs again on the next read.
        return DataChangeRequestFK < 1 ?
          null :
          DataChangeRequest_ ?? (DataChangeRequest_ = DTO.DataChangeRequest_X("SELECT * FROM tbDataChangeRequest WHERE EntryID=" + DataChangeRequestFK.ToString()).FirstOrDefault());
      }
    }
    private DataChangeRequestProcessingAction DataChangeRequestProcessingAction_;
    [ForeignKey("DataChangeRequestProcessingActionFK")]
    [InverseProperty("DataChangeRequestProcessingDataChangeRequestProcessingActionFKs")]
    public virtual DataChangeRequestProcessingAction DataChangeRequestProcessingActionDataChangeRequestProcessingActionFK
    {
      get
      {
        // Same lazy pattern as the request parent: a key below 1 gives null, and the first
        // matching action row is cached in DataChangeRequestProcessingAction_.
        return DataChangeRequestProcessingActionFK < 1 ? 
          null :
          DataChangeRequestProcessingAction_ ?? (DataChangeRequestProcessingAction_ = DTO.DataChangeRequestProcessingAction_X("SELECT * FROM tbDataChangeRequestProcessingAction WHERE EntryID=" + DataChangeRequestProcessingActionFK.ToString()).FirstOrDefault());
      }
    }
    private Employee Employee_;
    [ForeignKey("ActionBy")]
    [InverseProperty("DataChangeRequestProcessingActionBys")]
    public virtual Employee EmployeeActionBy
    {
      get
      {
        // Looks up the employee whose EntryID equals ActionBy, caching it in Employee_. An
        // ActionBy below 1 gives null with no query.
        return ActionBy < 1 ? 
          null :
          Employee_ ?? (Employee_ = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault());
      }
    }
    /// <summary>
    /// Static, so one procedure name is shared by every instance and every caller in the process.
    /// Any code can set it, but only this class can read it.
    /// </summary>
    private static string SysDataSP_ = "spSysData";
    public static string SysDataSP
    {
      private get { return SysDataSP_; }
      set { SysDataSP_ = value; }
    }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Produces "EXEC <proc> 'DataChangeRequestProcessing_ALL', user, session, search, page,
      // size", with user and session taken from Utils.GetSessionValue. Page numbers are formatted
      // with the invariant culture, so pageNo 2 and pageSize 25 end the text with ",2,25".
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_ALL', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") + "," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
      // Reuses the ALL operation but sends 0,0 in the paging slots, followed by a mode value and
      // the current id. This method sends mode 0, and RowLast, RowPrevious and RowNext send 1, 2
      // and 3. With id 42 the tail is ",0,0,0,42".
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_ALL', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") + "," + Utils.valNull(search) + ",0,0,0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      // Same as RowFirst with mode 1, so id 42 gives the tail ",0,0,1,42".
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_ALL', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") + "," + Utils.valNull(search) + ",0,0,1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      // Same as RowFirst with mode 2, so id 42 gives the tail ",0,0,2,42".
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_ALL', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") + "," + Utils.valNull(search) + ",0,0,2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      // Same as RowFirst with mode 3, so id 42 gives the tail ",0,0,3,42".
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_ALL', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") + "," + Utils.valNull(search) + ",0,0,3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public int ActionBy { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int DataChangeRequestFK { get; set; }
    public int DataChangeRequestProcessingActionFK { get; set; }
    public DateTime? DateCompleted { get; set; }
    public DateTime DateStarted { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Message is not part of ToStringUrlParameters, so none of the string forms carry it.
    /// </summary>
    public string Message { get; set; }
    public string Notes { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class DataChangeRequestProcessing_Search
  {
    public DataChangeRequestProcessing_Search()
    {
    }

    /// <summary>
    /// Criteria come in _1 and _2 pairs per column; each one that is set becomes its own named
    /// procedure parameter.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _DataChangeRequestFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _DataChangeRequestFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _DataChangeRequestProcessingActionFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _DataChangeRequestProcessingActionFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _ActionBy_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _ActionBy_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateStarted_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateStarted_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCompleted_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCompleted_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_2;
    /// <summary>
    /// Per instance here, unlike the static setting on the entity. The Bind(Exclude) attribute on
    /// the class keeps MVC model binding from filling it from request data.
    /// </summary>
    private string SysDataSP_ = "spSysData";
    public string SysDataSP
    {
      private get { return SysDataSP_; }
      set { SysDataSP_ = value; }
    }
    public string Search()
    {
      // After the positional user and session values, each non-null criterion adds ",@Name=value",
      // so leaving a criterion null removes it from the call entirely. Integers go through
      // valNull(text, true), dates are formatted with ToDateString before valNull, and Notes uses
      // valNull(text, false). With only EntryID_1 = 5 set, the text ends with ",@EntryID_1="
      // followed by valNull("5", true).
      return "EXEC " + SysDataSP + " 'DataChangeRequestProcessing_Search', " + Utils.GetSessionValue(Sessions.UserEntryID,"19001") + "," + Utils.GetSessionValue(Sessions.SessionID,"19001") +
      (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
      (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
      (DataChangeRequestFK_1 == null ? "" : ",@DataChangeRequestFK_1=" + Utils.valNull(DataChangeRequestFK_1.ToString(), true)) + 
      (DataChangeRequestFK_2 == null ? "" : ",@DataChangeRequestFK_2=" + Utils.valNull(DataChangeRequestFK_2.ToString(), true)) + 
      (DataChangeRequestProcessingActionFK_1 == null ? "" : ",@DataChangeRequestProcessingActionFK_1=" + Utils.valNull(DataChangeRequestProcessingActionFK_1.ToString(), true)) + 
      (DataChangeRequestProcessingActionFK_2 == null ? "" : ",@DataChangeRequestProcessingActionFK_2=" + Utils.valNull(DataChangeRequestProcessingActionFK_2.ToString(), true)) + 
      (ActionBy_1 == null ? "" : ",@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) + 
      (ActionBy_2 == null ? "" : ",@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) + 
      (DateStarted_1 == null ? "" : ",@DateStarted_1=" + Utils.valNull(DateStarted_1.ToDateString())) +
      (DateStarted_2 == null ? "" : ",@DateStarted_2=" + Utils.valNull(DateStarted_2.ToDateString())) + 
      (DateCompleted_1 == null ? "" : ",@DateCompleted_1=" + Utils.valNull(DateCompleted_1.ToDateString())) +
      (DateCompleted_2 == null ? "" : ",@DateCompleted_2=" + Utils.valNull(DateCompleted_2.ToDateString())) + 
      (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false));
    }

  }
}
