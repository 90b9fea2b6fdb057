/*
 * Maps one row of the tbEmployeeQueries table to an object and builds the text and SQL used to
 * read it and its related rows. Private fields back the public properties listed at the end of the
 * class. All the to-string methods start from ToStringUrlParameters, which writes a brace-wrapped
 * list of name:value pairs; the others reshape that list by string replacement. The two parent
 * Employee properties load a row on first read through DTO.Employee_X and keep it in a private
 * field, while the child-collection methods query DTO again on every call. The static Rest API
 * methods only return EXEC strings for the procedure named by SysDataSP, so that property needs a
 * value before any of them is used.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using Newtonsoft.Json;
using System.Dynamic;
using System.Net.Http;


namespace ErpWeb.Services.Models
{
  /// <summary>The SYS Data Table class with relationships.</summary>
  // tbEmployeeQueries
  [System.ComponentModel.DataAnnotations.Schema.Table("tbEmployeeQueries", Schema = "dbo")]
  public partial class EmployeeQueries
  {
    /// <summary>
    /// The backing fields are hidden from debugger variable windows, so only the public properties
    /// show there.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _EmployeeQueriedFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _QueriedByFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.DateTime _QueriedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueySubject;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueryNotes;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _CreatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _CreatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _UpdatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _UpdatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _SysRef;

    #region Parent - Foreign Key Tables (this table refers to these)
    /// <summary>
    /// Holds the Employee loaded by EmployeeEmployeeQueriedFK; it is not cleared when
    /// EmployeeQueriedFK is later reassigned, so the old parent keeps being returned.
    /// </summary>
    private Employee _EmployeeEmployeeQueriedFK;
    /// <summary>
    /// Holds the Employee loaded by EmployeeQueriedByFK; like the field above, it survives a change
    /// to QueriedByFK.
    /// </summary>
    private Employee _EmployeeQueriedByFK;
    #endregion

    /// <summary>
    /// Holds the same order, EntryID DESC, that each Rest API string passes as its sort argument.
    /// </summary>
    private static string _SortExpression = "EntryID DESC";

    #region Constructors

    /// <summary>For XML and JSON serialization.</summary>
    public string _ModelName { get { return "EmployeeQueries"; } }

    /// <summary>For XML and JSON serialization.</summary>
    public string _TableName { get { return "tbEmployeeQueries"; } }
    
    /// <summary>For XML and JSON serialization.</summary>
    public string _SelectSQL { get { return "SELECT * FROM tbEmployeeQueries WHERE EntryID = "; } }

    #endregion

    #region Methods

    /// <summary>Returns all the properties and fields with values.</summary>
    public override string ToString()
    {
      // Uses the unexpanded output, with foreign keys as plain numbers, and removes every double
      // quote. For example, EntryID 7 shows as EntryID:7, and a trailing comma is still left
      // before the closing brace.
      return ToStringUrlParameters().Replace("&", System.Environment.NewLine).Replace("{\"_ModelName\":\"EmployeeQueries\",", "{").Replace("\"", "");
    }

    /// <summary>Returns all the properties and fields with values.</summary>
    public string ToStringJson(bool withParents = true)
    {
      // Unlike ToString, this passes withParents, which defaults to true, so each set foreign key
      // expands into its parent's own brace block. It also closes up spaces after colons and
      // commas, and strips quotes the same way.
      return ToStringUrlParameters(withParents).Replace("&", System.Environment.NewLine).Replace("{\"_ModelName\":\"EmployeeQueries\",", "{").Replace("\"", "").Replace(": ", ":").Replace(", ", ",");
    }

    /// <summary>Make a URL like parameter string of all the properties and fields with values.</summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Each included column is written as "Name":value followed by a comma, so the last pair also
      // ends in a comma. Keys below 1, empty strings and null nullable values are left out, while
      // QueriedOn, IsDeleted and SysRowVersion are always written. String values are neither
      // quoted nor escaped, and dates use the current culture. With withParents set, the parent
      // property is read, which can run a query. Example: EntryID 5 with both keys 0 gives
      // {"EntryID":5,"QueriedOn":…,"IsDeleted":False,"SysRowVersion":0,}.
      return "{"
          + (EntryID < 1 ? "" : "\"EntryID\":" + (this.EntryID).ToString() + ",")
          + (EmployeeQueriedFK < 1 ? "" : (withParents ? "\"EmployeeEmployeeQueriedFK\":" + EmployeeEmployeeQueriedFK.ToStringUrlParameters(withParents) + "," : "\"EmployeeQueriedFK\":" + (this.EmployeeQueriedFK).ToString() + ","))
          + (QueriedByFK < 1 ? "" : (withParents ? "\"EmployeeQueriedByFK\":" + EmployeeQueriedByFK.ToStringUrlParameters(withParents) + "," : "\"QueriedByFK\":" + (this.QueriedByFK).ToString() + ","))
          + "\"QueriedOn\":" + (this.QueriedOn).ToString() + ","
          + (string.IsNullOrEmpty(QueySubject) ? "" : "\"QueySubject\":" + QueySubject + ",")
          + (string.IsNullOrEmpty(QueryNotes) ? "" : "\"QueryNotes\":" + QueryNotes + ",")
          + (!this.CreatedBy.HasValue ? "" : "\"CreatedBy\":" + (this.CreatedBy).ToString() + ",")
          + (!this.CreatedOn.HasValue ? "" : "\"CreatedOn\":" + (this.CreatedOn).ToString() + ",")
          + (!this.UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + (this.UpdatedBy).ToString() + ",")
          + (!this.UpdatedOn.HasValue ? "" : "\"UpdatedOn\":" + (this.UpdatedOn).ToString() + ",")
          + "\"IsDeleted\":" + (this.IsDeleted).ToString() + ","
          + "\"SysRowVersion\":" + (this.SysRowVersion).ToString() + ","
          + (string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":" + SysRef + ",")
          + "}";
    }

    /// <summary>Make a URL like parameter string of all the properties and fields with values.</summary>
    public string ToStringUrl()
    {
      // Removes braces and quotes, leaving comma-separated Name:value pairs such as
      // EntryID:5,IsDeleted:False,SysRowVersion:0, with the trailing comma kept.
      return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
    }



    /// <summary>Get multiple child EmployeeQueryResponse(s).</summary>
    public virtual async Task<ICollection<EmployeeQueryResponse>> EmployeeQueryResponseEmployeeQueriesFKs(string sqlFilter = "")
    {
        // The filter must pass CRUD.IsFilterCondition, or a plain Exception is thrown before any
        // query runs. An accepted non-empty filter is joined with AND after the key match, which
        // compares EmployeeQueriesFK with this EntryID written as a quoted value.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await DTO.EmployeeQueryResponse("SELECT * FROM tbEmployeeQueryResponse WHERE EmployeeQueriesFK = '" + EntryID + "' " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
    }
    /// <summary>Get multiple child EmployeeQuerySanction(s).</summary>
    public virtual async Task<ICollection<EmployeeQuerySanction>> EmployeeQuerySanctionEmployeeQueriesFKs(string sqlFilter = "")
    {
        // Follows the same check-then-query pattern against tbEmployeeQuerySanction; results are
        // fetched fresh on each call and never cached.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await DTO.EmployeeQuerySanction("SELECT * FROM tbEmployeeQuerySanction WHERE EmployeeQueriesFK = '" + EntryID + "' " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
    }
    #region Foreign Key Tables

    /// <summary>Get the single parent Employee and cache it.</summary>
    [ForeignKey("EmployeeQueriedFK"), InverseProperty("EmployeeQueriesEmployeeQueriedFKs")]
    public virtual Employee EmployeeEmployeeQueriedFK
    {
      get
      {
        // When EmployeeQueriedFK is below 1, this returns null without querying. Otherwise it
        // loads the first matching tbEmployee row once and keeps it. If no row matches,
        // FirstOrDefault gives null, nothing is stored, and the next read queries again.
        return EmployeeQueriedFK < 1 ? null : (_EmployeeEmployeeQueriedFK ?? (_EmployeeEmployeeQueriedFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeQueriedFK).FirstOrDefault()));
      }
    }
    /// <summary>Get the single parent Employee and cache it.</summary>
    [ForeignKey("QueriedByFK"), InverseProperty("EmployeeQueriesQueriedByFKs")]
    public virtual Employee EmployeeQueriedByFK
    {
      get
      {
        // Uses the same lazy load keyed on QueriedByFK, so the first read on a new instance runs a
        // query through DTO.Employee_X.
        return QueriedByFK < 1 ? null : (_EmployeeQueriedByFK ?? (_EmployeeQueriedByFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + QueriedByFK).FirstOrDefault()));
      }
    }
    #endregion // Foreign Key Parents

    #region Rest API Methods

    /// <summary>Get ALL records in this table, given the search and paging parameters.</summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Builds, but does not run, an EXEC call. Its arguments, in order, are: 'ALL'; the session
      // user ID, with "NULL" as fallback; the session ID, quoted unless NULL; the table name; '*';
      // the sort order; the search through Utils.valNull; then page number and page size. Numbers
      // are formatted with the invariant culture so the digits carry no locale grouping. Example:
      // ALL("", 2, 10) ends with "…, 2, 10".
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeQueries'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ","
        + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
        + pageSize.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowFirst(int id, string search = "")
    {
      // Keeps the same leading arguments as ALL but fills both paging slots with 1, then adds the
      // row id as a tenth argument; what these values select is decided by the stored procedure.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeQueries'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "1, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowLast(int id, string search = "")
    {
      // Differs from RowFirst only in the first paging slot, which holds 3000.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeQueries'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "3000, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowPrevious(int id, string search = "")
    {
      // Passes 2 and 1 in the paging slots, ahead of the id.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeQueries'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "2, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowNext(int id, string search = "")
    {
      // Passes 2 and 1 in the paging slots, followed by the id.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeQueries'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "2, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    #endregion // Rest API Methods

    #endregion // Methods
    /// <summary>
    /// The audit columns are nullable and are written by ToStringUrlParameters only once they hold
    /// a value.
    /// </summary>
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    /// <summary>
    /// Any value below 1 counts as having no parent, both in EmployeeEmployeeQueriedFK and in the
    /// string output.
    /// </summary>
    public int EmployeeQueriedFK { get { return _EmployeeQueriedFK; } set { _EmployeeQueriedFK = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public int QueriedByFK { get { return _QueriedByFK; } set { _QueriedByFK = value; } }
    /// <summary>
    /// QueriedOn is not nullable, so a fresh instance holds DateTime.MinValue and that value is
    /// still written by ToStringUrlParameters.
    /// </summary>
    public DateTime QueriedOn { get { return _QueriedOn; } set { _QueriedOn = value; } }
    public string QueryNotes { get { return _QueryNotes; } set { _QueryNotes = value; } }
    public string QueySubject { get { return _QueySubject; } set { _QueySubject = value; } }
    /// <summary>
    /// This static property is shared by every instance and every caller in the process, and
    /// nothing in this class assigns it; an unset value leaves the procedure name empty in every
    /// EXEC string.
    /// </summary>
    public static string SysDataSP { get; set; }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  }
}
