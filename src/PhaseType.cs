/*
 * Maps a row of dbo.tbPhaseType to an object and produces two kinds of text from it: key:value
 * dumps of its set fields, and T-SQL exec commands for the wPhaseType_Data procedure. Every dump
 * method starts from ToStringUrlParameters and differs only in the replacements applied
 * afterwards. The command builders are static, take the procedure name from one shared static
 * field, and fill @EntryID and @AccountFK from Utils.GetSessionValue rather than from the object.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbPhaseType", Schema = "dbo")]
  public class PhaseType
  {
    #region Constructors

    public PhaseType()
    {
    }    
    #endregion

    #region Properties    
        /// <summary>
        /// Static, so one assignment through SysDataSP redirects every PhaseType command builder
        /// process-wide; PhaseType_Search keeps its own separate copy.
        /// </summary>
        static private string _SysDataSP = "wPhaseType_Data";
    public string _ModelName => "PhaseType";
    public string _TableName => "tbPhaseType";
    public string _SelectSQL => "SELECT * from tbPhaseType";

    private int _EntryID;
    private string _PhaseTypeName;
    private int? _CreatedBy;
    private DateTime? _CreatedOn;
    private int? _UpdatedBy;
    private DateTime? _UpdatedOn;
    private bool _IsDeleted;
    private long _SysRowVersion;

    public int EntryID { get => _EntryID; set { _EntryID = value; } }
    public string PhaseTypeName { get => _PhaseTypeName; set { _PhaseTypeName = value; } }
    public int? CreatedBy { get => _CreatedBy; set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get => _CreatedOn; set { _CreatedOn = value; } }
    public int? UpdatedBy { get => _UpdatedBy; set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get => _UpdatedOn; set { _UpdatedOn = value; } }
    public bool IsDeleted { get => _IsDeleted; set { _IsDeleted = value; } }
    public long SysRowVersion { get => _SysRowVersion; set { _SysRowVersion = value; } }

    #endregion
    #region Context    

    public override string ToString()
    {
      // Braces are doubled so they read as literal braces if the text later passes through a
      // composite format string, and every comma is dropped. Example: EntryID 5, name A, nullable
      // fields null, IsDeleted false, SysRowVersion 0 gives
      // {{EntryID:5PhaseTypeName:"A"IsDeleted:FalseSysRowVersion:0}}.
      return ToStringUrlParameters(withParents:false).Replace("{","{{").Replace("}","}}").Replace(",","");
    }
    public string ToStringJson(bool withParents = true)
    {
      // withParents is forwarded, but PhaseType's ToStringUrlParameters never reads it, so both
      // values give the same text; backslash-escaped brackets become plain ones.
      return ToStringUrlParameters(withParents:withParents).Replace("{","{{").Replace("}","}}").Replace(",",",").Replace("\\[","[").Replace("\\]","]");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
       // Fields come in fixed order, each followed by a comma, including the last one before the
       // closing brace. EntryID below 1, an empty or null name and null nullable fields are left
       // out, while IsDeleted and SysRowVersion are always written. Interpolation uses the current
       // culture, so dates format per locale.
       return "{"+ (EntryID<1?"": $"EntryID:{EntryID},") +
         (string.IsNullOrEmpty(PhaseTypeName)? "" : $"PhaseTypeName:\"{PhaseTypeName}\"," ) +
         (CreatedBy==null? "" : $"CreatedBy:{CreatedBy},") +
         (CreatedOn==null? "" : $"CreatedOn:{CreatedOn},") +
         (UpdatedBy==null? "" : $"UpdatedBy:{UpdatedBy},") +
         (UpdatedOn==null? "" : $"UpdatedOn:{UpdatedOn},") +
         $"IsDeleted:{IsDeleted}," +
         $"SysRowVersion:{SysRowVersion}," +
       "}";
    }
    public string ToStringUrl()
    {
       // For the record above this gives EntryID:5PhaseTypeName:"A"IsDeleted:FalseSysRowVersion:0.
       return ToStringUrlParameters(withParents:false).Replace("{","").Replace("}","").Replace(",","");
    }
    #endregion
    #region Stored Procedures
        /// <summary>
        /// The getter is private, so other code can change the procedure name but not read it back.
        /// </summary>
        static public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }    
        /// <summary>
        /// Only builds the command text and runs nothing. Page number and size use the invariant
        /// culture, so locale settings never change their digits.
        /// </summary>
        static public string ALL(string search = "", int pageNo = 1, int pageSize=25)
    {
        
        return @"exec " + SysDataSP + " @OpCode='ALL'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=" + Utils.valNull(search) + "" +
          ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
          ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
        static public string RowFirst(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='First'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=" + Utils.valNull(search) + "" +
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowLast(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Last'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=" + Utils.valNull(search) + "" +
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowPrevious(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Previous'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=" + Utils.valNull(search) + "" +
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowNext(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Next'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=" + Utils.valNull(search) + "" +
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
    #endregion    
  }  
}
