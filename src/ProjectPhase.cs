/*
 * Maps a row of dbo.tbProjectPhase, which holds keys to a Project and a PhaseType, and builds
 * dumps and wProjectPhase_Data exec commands the same way PhaseType does. Two navigation
 * properties load the referenced Project and PhaseType on first read by passing a SELECT to DTO,
 * then cache the result in private fields. ToStringUrlParameters can nest those parents' own
 * dumps, so ToStringJson, which includes parents by default, may query the database while the
 * other dump methods never do.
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
  [Table("tbProjectPhase", Schema = "dbo")]
  public class ProjectPhase
  {
    #region Constructors

    public ProjectPhase()
    {
    }    
    #endregion

    #region Properties    
        static private string _SysDataSP = "wProjectPhase_Data";
    public string _ModelName => "ProjectPhase";
    public string _TableName => "tbProjectPhase";
    public string _SelectSQL => "SELECT * from tbProjectPhase";

    [ForeignKey("ProjectFK")]
    [InverseProperty("ProjectPhaseProjectFKs")]
    public virtual Project ProjectProjectFK
    {
      get
      {
        // Returns null without querying when ProjectFK is below 1. Otherwise the first read runs
        // the SELECT and keeps the first row in _ProjectProjectFK, and later reads reuse it even
        // if ProjectFK has since changed. When no row matches, FirstOrDefault yields null, nothing
        // is cached, and the next read queries again.
        return ProjectFK <1? null : _ProjectProjectFK ?? (_ProjectProjectFK = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID="+ProjectFK).FirstOrDefault());
      }
    }

    [ForeignKey("PhaseTypeFK")]
    [InverseProperty("ProjectPhasePhaseTypeFKs")]
    public virtual PhaseType PhaseTypePhaseTypeFK
    {
      get
      {
        // Works the same lazy way as ProjectProjectFK, keyed on PhaseTypeFK and cached in
        // _PhaseTypePhaseTypeFK.
        return PhaseTypeFK <1? null : _PhaseTypePhaseTypeFK ?? (_PhaseTypePhaseTypeFK = DTO.PhaseType_X("SELECT * FROM tbPhaseType WHERE EntryID="+PhaseTypeFK).FirstOrDefault());
      }
    }
    private int _EntryID;
    private int _ProjectFK;
    private int _PhaseTypeFK;
    private string _Notes;
    private int? _CreatedBy;
    private DateTime? _CreatedOn;
    private int? _UpdatedBy;
    private DateTime? _UpdatedOn;
    private bool _IsDeleted;
    private long _SysRowVersion;
    private string _SysRef;
    /// <summary>
    /// Private caches filled only by the two navigation getters and never cleared.
    /// </summary>
    private Project _ProjectProjectFK;
    private PhaseType _PhaseTypePhaseTypeFK;

    public int EntryID { get => _EntryID; set { _EntryID = value; } }
    public int ProjectFK { get => _ProjectFK; set { _ProjectFK = value; } }
    public int PhaseTypeFK { get => _PhaseTypeFK; set { _PhaseTypeFK = value; } }
    public string Notes { get => _Notes; set { _Notes = value; } }
    public int? CreatedBy { get => _CreatedBy; set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get => _CreatedOn; set { _CreatedOn = value; } }
    public int? UpdatedBy { get => _UpdatedBy; set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get => _UpdatedOn; set { _UpdatedOn = value; } }
    public bool IsDeleted { get => _IsDeleted; set { _IsDeleted = value; } }
    public long SysRowVersion { get => _SysRowVersion; set { _SysRowVersion = value; } }
    public string SysRef { get => _SysRef; set { _SysRef = value; } }


    #endregion
    #region Context    

    public override string ToString()
    {
      // Always flat, so no parent lookup runs.
      return ToStringUrlParameters(withParents:false).Replace("{","{{").Replace("}","}}").Replace(",","");
    }
    public string ToStringJson(bool withParents = true)
    {
      // withParents defaults to true, so unlike ToString and ToStringUrl this expands parent
      // records.
      return ToStringUrlParameters(withParents:withParents).Replace("{","{{").Replace("}","}}").Replace(",",",").Replace("\\[","[").Replace("\\]","]");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
       // With withParents true and a key of 1 or more, the key is replaced by the parent's nested
       // dump, e.g. ProjectProjectFK:{EntryID:7,...}, instead of ProjectFK:7. Reading the
       // navigation property can hit the database. The parent row must exist, because a null
       // property makes the nested call throw NullReferenceException. withParents is passed on to
       // the parent's method.
       return "{"+ (EntryID<1?"": $"EntryID:{EntryID},") +
         (ProjectFK<1? "" : withParents?$"ProjectProjectFK:"+ProjectProjectFK.ToStringUrlParameters(withParents: withParents)+"," : $"ProjectFK:{ProjectFK},") +
         (PhaseTypeFK<1? "" : withParents?$"PhaseTypePhaseTypeFK:"+PhaseTypePhaseTypeFK.ToStringUrlParameters(withParents: withParents)+"," : $"PhaseTypeFK:{PhaseTypeFK},") +
         (string.IsNullOrEmpty(Notes)? "" : $"Notes:\"{Notes}\"," ) +
         (CreatedBy==null? "" : $"CreatedBy:{CreatedBy},") +
         (CreatedOn==null? "" : $"CreatedOn:{CreatedOn},") +
         (UpdatedBy==null? "" : $"UpdatedBy:{UpdatedBy},") +
         (UpdatedOn==null? "" : $"UpdatedOn:{UpdatedOn},") +
         $"IsDeleted:{IsDeleted}," +
         $"SysRowVersion:{SysRowVersion}," +
         (string.IsNullOrEmpty(SysRef)? "" : $"SysRef:\"{SysRef}\"," ) +
       "}";
    }
    public string ToStringUrl()
    {
       return ToStringUrlParameters(withParents:false).Replace("{","").Replace("}","").Replace(",","");
    }
    #endregion
    #region Parents
    #endregion
    #region Children
    #endregion
    #region Stored Procedures
        /// <summary>
        /// Static and shared by every ProjectPhase command builder, and can be written but not read
        /// from outside.
        /// </summary>
        static public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }    
        static public string ALL(string search = "", int pageNo = 1, int pageSize=25)
    {
        
        // Here the search text is preceded by N, which T-SQL uses to mark a Unicode string
        // literal.
        return @"exec " + SysDataSP + " @OpCode='ALL'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=N" + Utils.valNull(search) + 
          ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
          ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
        static public string RowFirst(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='First'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=N" + Utils.valNull(search) + 
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowLast(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Last'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=N" + Utils.valNull(search) + 
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowPrevious(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Previous'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=N" + Utils.valNull(search) + 
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
        static public string RowNext(int id, string search = "")
    {
        
        return @"exec " + SysDataSP + " @OpCode='Next'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + 
          ",@SearchText=N" + Utils.valNull(search) + 
          ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
        ;
    }
    #endregion    
  }  
}
