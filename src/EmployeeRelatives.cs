/*
 * Represents one row of tbEmployeeRelatives, which links an employee to a noncorporate record and
 * a relation type with dependent and next-of-kin flags. ToStringUrlParameters builds the base
 * name:value text, and ToString, ToStringJson and ToStringUrl reshape it by string replacement.
 * Three parent properties, for Employee, Noncorporate and RelationType, each load one row on first
 * read and store it in a private field. MedicalPatientFKs queries child medical rows on every
 * call. The static Rest API methods return EXEC strings for the procedure named by the shared
 * SysDataSP property. Contact is a plain auto-property that is not included in any string output.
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
  /// <summary>This table is used to track all information pertaining to employee next of kin details.</summary>
  // tbEmployeeRelatives
  [System.ComponentModel.DataAnnotations.Schema.Table("tbEmployeeRelatives", Schema = "dbo")]
  public partial class EmployeeRelatives
  {
    /// <summary>
    /// The DebuggerBrowsable attribute keeps these backing fields out of debugger views, so
    /// inspection shows the properties instead.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _EmployeeFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _NoncorporateFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _RelationTypeFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsDependentRelative;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _IsNextOfKin;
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
    /// Stores the Employee found through EmployeeFK after the first successful lookup; reassigning
    /// EmployeeFK does not reset it.
    /// </summary>
    private Employee _EmployeeEmployeeFK;
    /// <summary>
    /// Stores the Noncorporate found through NoncorporateFK, filled the same way and likewise not
    /// reset when the key changes.
    /// </summary>
    private Noncorporate _NoncorporateNoncorporateFK;
    /// <summary>
    /// Stores the RelationType found through RelationTypeFK, under the same fill-once rule.
    /// </summary>
    private RelationType _RelationTypeRelationTypeFK;
    #endregion

    /// <summary>
    /// Matches the EntryID DESC sort text passed to the stored procedure by every Rest API method.
    /// </summary>
    private static string _SortExpression = "EntryID DESC";

    #region Constructors

    /// <summary>For XML and JSON serialization.</summary>
    public string _ModelName { get { return "EmployeeRelatives"; } }

    /// <summary>For XML and JSON serialization.</summary>
    public string _TableName { get { return "tbEmployeeRelatives"; } }
    
    /// <summary>For XML and JSON serialization.</summary>
    public string _SelectSQL { get { return "SELECT * FROM tbEmployeeRelatives WHERE EntryID = "; } }

    #endregion

    #region Methods

    /// <summary>Returns all the properties and fields with values.</summary>
    public override string ToString()
    {
      // Works from the output without parents, where keys are plain numbers, and drops all double
      // quotes. For example, IsNextOfKin true appears as IsNextOfKin:True.
      return ToStringUrlParameters().Replace("&", System.Environment.NewLine).Replace("{\"_ModelName\":\"EmployeeRelatives\",", "{").Replace("\"", "");
    }

    /// <summary>Returns all the properties and fields with values.</summary>
    public string ToStringJson(bool withParents = true)
    {
      // Defaults withParents to true, so a set EmployeeFK, NoncorporateFK or RelationTypeFK is
      // replaced by that parent's nested braces. Spaces after colons and commas are also removed.
      return ToStringUrlParameters(withParents).Replace("&", System.Environment.NewLine).Replace("{\"_ModelName\":\"EmployeeRelatives\",", "{").Replace("\"", "").Replace(": ", ":").Replace(", ", ",");
    }

    /// <summary>Make a URL like parameter string of all the properties and fields with values.</summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Writes "Name":value, pairs inside braces, leaving a comma after the final pair too. Keys
      // and EntryID below 1, an empty SysRef and unset audit values are omitted. The two flags,
      // IsDeleted and SysRowVersion are always present, and dates and nullable numbers print with
      // their default ToString. With withParents set, each parent property is read, which may
      // query the database. Example: EntryID 3 with only IsNextOfKin set gives
      // {"EntryID":3,"IsDependentRelative":False,"IsNextOfKin":True,"IsDeleted":False,"SysRowVersion":0,}.
      return "{"
          + (EntryID < 1 ? "" : "\"EntryID\":" + (this.EntryID).ToString() + ",")
          + (EmployeeFK < 1 ? "" : (withParents ? "\"EmployeeEmployeeFK\":" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "," : "\"EmployeeFK\":" + (this.EmployeeFK).ToString() + ","))
          + (NoncorporateFK < 1 ? "" : (withParents ? "\"NoncorporateNoncorporateFK\":" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "," : "\"NoncorporateFK\":" + (this.NoncorporateFK).ToString() + ","))
          + (RelationTypeFK < 1 ? "" : (withParents ? "\"RelationTypeRelationTypeFK\":" + RelationTypeRelationTypeFK.ToStringUrlParameters(withParents) + "," : "\"RelationTypeFK\":" + (this.RelationTypeFK).ToString() + ","))
          + "\"IsDependentRelative\":" + (this.IsDependentRelative).ToString() + ","
          + "\"IsNextOfKin\":" + (this.IsNextOfKin).ToString() + ","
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
      // Strips the braces and quotes, leaving for example
      // EntryID:3,IsDependentRelative:False,…,SysRowVersion:0, with the trailing comma kept.
      return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
    }



    /// <summary>Get multiple child Medical(s).</summary>
    public virtual async Task<ICollection<Medical>> MedicalPatientFKs(string sqlFilter = "")
    {
        // CRUD.IsFilterCondition must accept the filter, or an Exception is thrown before
        // querying. If accepted, a non-empty filter is appended after AND to a match of PatientFK
        // against this EntryID written in quotes. Nothing is cached between calls.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await DTO.Medical("SELECT * FROM tbMedical WHERE PatientFK = '" + EntryID + "' " + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
    }
    #region Foreign Key Tables

    /// <summary>Get the single parent Employee and cache it.</summary>
    [ForeignKey("EmployeeFK"), InverseProperty("EmployeeRelativesEmployeeFKs")]
    public virtual Employee EmployeeEmployeeFK
    {
      get
      {
        // Returns null with no query when EmployeeFK is below 1. Otherwise it loads the first
        // tbEmployee row with that EntryID and keeps it. A lookup that finds nothing stores null,
        // so it is retried on the next read.
        return EmployeeFK < 1 ? null : (_EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK).FirstOrDefault()));
      }
    }
    /// <summary>Get the single parent Noncorporate and cache it.</summary>
    [ForeignKey("NoncorporateFK"), InverseProperty("EmployeeRelativesNoncorporateFKs")]
    public virtual Noncorporate NoncorporateNoncorporateFK
    {
      get
      {
        // Uses the same load-once logic keyed on NoncorporateFK through DTO.Noncorporate_X; a key
        // of 0 or less yields null.
        return NoncorporateFK < 1 ? null : (_NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK).FirstOrDefault()));
      }
    }
    /// <summary>Get the single parent RelationType and cache it.</summary>
    [ForeignKey("RelationTypeFK"), InverseProperty("EmployeeRelativesRelationTypeFKs")]
    public virtual RelationType RelationTypeRelationTypeFK
    {
      get
      {
        // Uses the same load-once logic keyed on RelationTypeFK through DTO.RelationType_X.
        return RelationTypeFK < 1 ? null : (_RelationTypeRelationTypeFK ?? (_RelationTypeRelationTypeFK = DTO.RelationType_X("SELECT * FROM tbRelationType WHERE EntryID = " + RelationTypeFK).FirstOrDefault()));
      }
    }
    #endregion // Foreign Key Parents

    #region Rest API Methods

    /// <summary>Get ALL records in this table, given the search and paging parameters.</summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Returns an EXEC string and does not run it. The arguments are 'ALL', the session user ID
      // or "NULL", the session ID quoted unless NULL, the table name, '*', the sort order, the
      // search through Utils.valNull, then page number and size. The numbers are printed with the
      // invariant culture. Example: with defaults, the string ends in "1, 25".
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeRelatives'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ","
        + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
        + pageSize.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowFirst(int id, string search = "")
    {
      // Fixes both paging slots at 1 and appends the row id as a tenth argument after them.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeRelatives'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "1, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowLast(int id, string search = "")
    {
      // Matches RowFirst except that the first paging slot is 3000.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeRelatives'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "3000, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowPrevious(int id, string search = "")
    {
      // Places 2 and 1 in the paging slots, then the id.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeRelatives'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "2, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    /// <summary>Get single record in this table, given the ID and search parameters.</summary>
    public static string RowNext(int id, string search = "")
    {
      // Places 2 and 1 in the paging slots, then the id.
      var sql = "EXEC " + SysDataSP + " 'ALL'" + ", "
        + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", "
        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", "
        + "'tbEmployeeRelatives'" + ", '*', 'EntryID DESC', "
        + Utils.valNull(search) + ", "
        + "2, 1, "
        + id.ToString(CultureInfo.InvariantCulture);
      return sql;
    }

    #endregion // Rest API Methods

    #endregion // Methods
    /// <summary>
    /// Being nullable, CreatedBy and the other audit properties are left out of the string output
    /// while null.
    /// </summary>
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    /// <summary>
    /// EmployeeFK, NoncorporateFK and RelationTypeFK below 1 all mean no parent, both for the lazy
    /// lookups and in the string output.
    /// </summary>
    public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    /// <summary>
    /// IsDependentRelative and IsNextOfKin are independent flags, and both are always written to
    /// the string output.
    /// </summary>
    public bool IsDependentRelative { get { return _IsDependentRelative; } set { _IsDependentRelative = value; } }
    public bool IsNextOfKin { get { return _IsNextOfKin; } set { _IsNextOfKin = value; } }
    public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
    public int RelationTypeFK { get { return _RelationTypeFK; } set { _RelationTypeFK = value; } }
    /// <summary>
    /// This static property is shared by all instances, and no code in this class sets it. Every
    /// Rest API method puts its value right after EXEC.
    /// </summary>
    public static string SysDataSP { get; set; }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    /// <summary>
    /// Nullable like the other audit columns, this is written only when set.
    /// </summary>
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
      // Columns BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs reads on EmployeeRelatives.
      public string Contact { get; set; }
  }
}
