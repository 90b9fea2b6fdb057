/*
 * Maps one judge assignment on a judicial case, stored in dbo.tbCaseJudge, with validation and
 * display attributes for MVC forms. The parent case and the judge employee are loaded lazily
 * through DTO queries the first time they are read, and then cached on the instance.
 * ToStringUrlParameters builds a key=value string, and ToString, ToStringJson and ToStringUrl each
 * rewrite that string. Static methods build exec strings for a shared stored procedure that pages
 * through rows or moves between them. CaseRulingRulingBys queries rulings whose RulingBy column
 * matches this row's EntryID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
  [Table("tbCaseJudge", Schema = "dbo")]
  public class CaseJudge
    {
      /// <summary>
      /// Backing fields are hidden from the debugger, so the properties show each value only once.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]int _entryID;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]int _judicialCaseFK;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]int _judgeFK;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]DateTime _dateStarted;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]DateTime? _dateStopped;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]bool _isChairman;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]int? _createdBy;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]DateTime? _createdOn;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]int? _updatedBy;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]DateTime? _updatedOn;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]bool _isDeleted;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]long _sysRowVersion;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]String _sysRef;

    /// <summary>
    /// Caches for the lazy navigation properties. They stay null until first read.
    /// </summary>
    JudicialCase _judicialCaseFkObject;
    Employee _judgeFkObject;
 
    /// <summary>
    /// The database assigns the identity value. ToStringUrlParameters treats any value below 1 as
    /// not yet saved and writes it as empty.
    /// </summary>
    [Display(Name = "Id")]
    [Key]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Int32 EntryID { get { return _entryID; } set { _entryID = value; } }

    /// <summary>
    /// The ForeignKey name points at the JudicialCaseJudicialCaseFK navigation property, so the
    /// scalar key and the object form one relationship.
    /// </summary>
    [Display(Name = "Judicial Case")]
    [ForeignKey("JudicialCaseJudicialCaseFK")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32 JudicialCaseFK { get { return _judicialCaseFK; } set { _judicialCaseFK = value; } }

    [Display(Name = "Judge")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32 JudgeFK { get { return _judgeFK; } set { _judgeFK = value; } }

    /// <summary>
    /// The dd-MMM-yyyy format also applies in edit mode, so editors show and post dates in that
    /// form.
    /// </summary>
    [Display(Name = "Date Started")]
    [Required]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public DateTime DateStarted { get { return _dateStarted; } set { _dateStarted = value; } }

    [Display(Name = "Date Stopped")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public DateTime? DateStopped { get { return _dateStopped; } set { _dateStopped = value; } }

    [Display(Name = "Chairman?")]
    [Required]
    public Boolean IsChairman { get { return _isChairman; } set { _isChairman = value; } }

    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<Int32> CreatedBy { get { return _createdBy; } set { _createdBy = value; } }

    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public Nullable<DateTime> CreatedOn { get { return _createdOn; } set { _createdOn = value; } }

    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<Int32> UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }

    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    public Nullable<DateTime> UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }

    [Display(Name = "Deleted?")]
    [Required]
    public Boolean IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }

    [Display(Name = "Sys Row Version")]
    [HiddenInput()]
    public Int64 SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }

    [Display(Name = "Sys Ref")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
    public String SysRef { get { return _sysRef; } set { _sysRef = value; } }

    /// <summary>
    /// Fixed names. _SelectSQL does not follow SysDataSP, so setting SysDataSP leaves this value
    /// unchanged.
    /// </summary>
    public string _ModelName { get { return "CaseJudge"; } }
    public string _TableName { get { return "tbCaseJudge"; } }
    public string _SelectSQL { get { return "tbCaseJudge_X"; } }

    /// <summary>
    /// For example, EntryID 5 and JudicialCaseFK 3 start the result as
    /// "?entryID:5,JudicialCaseFK:3,"; the leading "?" is kept.
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters(false).Replace("&", ",").Replace("EntryID", "entryID").Replace("=", ":");
    }

    /// <summary>
    /// Parents are included by default. Single quotes become double quotes and the True/False text
    /// from bool.ToString() becomes lowercase.
    /// </summary>
    public String ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("&", ",").Replace("EntryID", "entryID").Replace("=", ":").Replace("'", "\"").Replace("null", "null").Replace("True", "true").Replace("False", "false");
    }
    /// <summary>
    /// Foreign keys below 1 are left out entirely, with no key and no separator, while nullable
    /// fields that are empty are written as "=null". With withParents set, each parent's own
    /// parameter string is nested in place of the key, which reads the lazy properties and can run
    /// a query per parent. The last pair, SysRef, has no trailing "&amp;".
    /// </summary>
    public String ToStringUrlParameters(bool withParents = false)
    {
      return "?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" + (JudicialCaseFK < 1 ? "" :
          (withParents ? "JudicialCaseJudicialCaseFK=" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "&"  : "JudicialCaseFK=" + JudicialCaseFK.ToString() + "&")) + (JudgeFK < 1 ? "" :
          (withParents ? "EmployeeJudgeFK=" + EmployeeJudgeFK.ToStringUrlParameters(withParents) + "&"  : "JudgeFK=" + JudgeFK.ToString() + "&")) + "DateStarted='" + DateStarted.ToString() + "'&" + (DateStopped == null ? "DateStopped=null&" : "DateStopped='" + DateStopped.ToString() + "'&") + "IsChairman=" + IsChairman.ToString() + "&" + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn.ToString() + "'&") + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn.ToString() + "'&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef='" + SysRef + "'") + "";
    }

    /// <summary>
    /// Removes "?" and every "&amp;", so pairs run together, such as "EntryID=5JudicialCaseFK=3".
    /// </summary>
    public String ToStringUrl()
    {
      return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
    }

    /// <summary>
    /// The filter must pass CRUD.IsFilterCondition, or an Exception is thrown. For example, EntryID
    /// 7 with the filter "IsDeleted = 0" queries "... WHERE tbCaseRuling.RulingBy = 7 AND IsDeleted
    /// = 0".
    /// </summary>
    public virtual async System.Threading.Tasks.Task<ICollection<CaseRuling>> CaseRulingRulingBys(string sqlFilter = "") {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return DTO.CaseRuling_X("SELECT * FROM tbCaseRuling WHERE tbCaseRuling.RulingBy = " + EntryID + (sqlFilter != "" ? " AND " + sqlFilter : ""));
    }

    /// <summary>
    /// A key below 1 returns null without a query. Otherwise the first matching row is cached, so
    /// changing JudicialCaseFK after the first read does not reload the object. If no row matches,
    /// the cache stays null and the next read queries again.
    /// </summary>
    [ForeignKey("JudicialCaseFK"), InverseProperty("CaseJudgeJudicialCaseFKs")]
    public virtual JudicialCase JudicialCaseJudicialCaseFK { get { return JudicialCaseFK < 1 ? null : _judicialCaseFkObject == null ? _judicialCaseFkObject = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + JudicialCaseFK.ToString()).FirstOrDefault() : _judicialCaseFkObject; } }

    /// <summary>
    /// Same lazy-cache rules as the case property, keyed by JudgeFK against tbEmployee.
    /// </summary>
    [ForeignKey("JudgeFK"), InverseProperty("CaseJudgeJudgeFKs")]
    public virtual Employee EmployeeJudgeFK { get { return JudgeFK < 1 ? null : _judgeFkObject == null ? _judgeFkObject = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + JudgeFK.ToString()).FirstOrDefault() : _judgeFkObject; } }


    /// <summary>
    /// The field is static, so setting SysDataSP changes the procedure for every caller of these
    /// builders in the process.
    /// </summary>
    static string _sysDataSP = "tbCaseJudge_X";
    public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
    /// <summary>
    /// With the defaults, this asks for page 1 of 25 rows. The search text passes through
    /// Utils.valNull unquoted, unlike the session values.
    /// </summary>
    public static string ALL(string search = "", int pageNo=1, int pageSize=25) { 
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo + ", @PageSize = " + pageSize;  }
    /// <summary>
    /// RowFirst, RowLast, RowPrevious and RowNext share one prefix. Each adds only its own named
    /// parameter set to id, so the procedure can tell which move is asked for.
    /// </summary>
    public static string RowFirst(int id, string search = "") {
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id;  }
    public static string RowLast(int id, string search = "") {
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowLast = " + id;  }
    public static string RowPrevious(int id, string search = "") {
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id;  }
    public static string RowNext(int id, string search = "") {
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @RowNext = " + id;  }
  }
}
