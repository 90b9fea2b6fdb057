/*
 * Turns a filled-in search object into one EXEC call with action 'SEARCH' for the procedure named
 * in SysDataSP. Every searchable column has a _1 and _2 pair of fields, and Search writes them in
 * a fixed order after the session user id and session id, so that order must match the procedure's
 * parameter list.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Dynamic;
using System.Net.Http;


namespace ErpWeb.Services.Models
{
  /// <summary>Track user warnings and query messages against staff member.</summary>
  public partial class EmployeeQueries_Search
  {
    /// <summary>
    /// Each column is filtered by a pair of nullable values; an unset member is still passed
    /// through Utils.valNull, so its position stays in the argument list.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _EmployeeQueriedFK_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _EmployeeQueriedFK_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _QueriedByFK_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int? _QueriedByFK_2;
    /// <summary>
    /// Dates are first turned into text by Utils.ToDateString and then wrapped by Utils.valNull
    /// with its default second argument.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DateTime? _QueriedOn_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private DateTime? _QueriedOn_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueySubject_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueySubject_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueryNotes_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _QueryNotes_2;
    string _SortExpression = "EntryID DESC";

    #region Methods

    /// <summary>Create the SQL search parameters from the public Properties of this SearchClass.</summary>
    public String Search()
    {
      // Numeric members go to Utils.valNull with true and text members with false, so the two
      // kinds are wrapped differently, and each ?.ToString() turns an unset number into null
      // before that call. A new search column has to add its pair here at the position the
      // procedure expects.
      return "EXEC " + SysDataSP + " 'SEARCH'" +
        ", " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        ", " + Utils.valNull(EntryID_1?.ToString(), true) +
        ", " + Utils.valNull(EntryID_2?.ToString(), true) +
        ", " + Utils.valNull(EmployeeQueriedFK_1?.ToString(), true) +
        ", " + Utils.valNull(EmployeeQueriedFK_2?.ToString(), true) +
        ", " + Utils.valNull(QueriedByFK_1?.ToString(), true) +
        ", " + Utils.valNull(QueriedByFK_2?.ToString(), true) +
        ", " + Utils.valNull(Utils.ToDateString(QueriedOn_1)) +
        ", " + Utils.valNull(Utils.ToDateString(QueriedOn_2)) +
        ", " + Utils.valNull(QueySubject_1, false) +
        ", " + Utils.valNull(QueySubject_2, false) +
        ", " + Utils.valNull(QueryNotes_1, false) +
        ", " + Utils.valNull(QueryNotes_2, false);
    }

    #endregion
  }
}
