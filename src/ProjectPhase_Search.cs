/*
 * Builds one SQL exec statement for the procedure in SysDataSP with OpCode 'Search', for project
 * phases. Search reads the user and session values from the session and appends a named parameter
 * for each non-null filter property. It returns the text for the caller to run. Its shape matches
 * the phase-type search, with project and phase-type key filters and a notes filter added.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Excluding SysDataSP from binding keeps posted form or query values from setting the procedure
  /// name. Code can still assign it, because the setter is public.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class ProjectPhase_Search
  {
    public ProjectPhase_Search()
    {
    }
    #region Properties
        /// <summary>
        /// The getter is private, so only Search reads this value, which is prefixed to the
        /// statement after "exec ".
        /// </summary>
        public string SysDataSP { private get; set; } = "wProjectPhase_Data";

    private int? _EntryID_1;
    public int? EntryID_1 { get => _EntryID_1; set { _EntryID_1 = value; } }
    private int? _EntryID_2;
    public int? EntryID_2 { get => _EntryID_2; set { _EntryID_2 = value; } }
    private int? _ProjectFK_1;
    public int? ProjectFK_1 { get => _ProjectFK_1; set { _ProjectFK_1 = value; } }
    private int? _ProjectFK_2;
    public int? ProjectFK_2 { get => _ProjectFK_2; set { _ProjectFK_2 = value; } }
    private int? _PhaseTypeFK_1;
    public int? PhaseTypeFK_1 { get => _PhaseTypeFK_1; set { _PhaseTypeFK_1 = value; } }
    private int? _PhaseTypeFK_2;
    public int? PhaseTypeFK_2 { get => _PhaseTypeFK_2; set { _PhaseTypeFK_2 = value; } }
    private string _Notes_1;
    public string Notes_1 { get => _Notes_1; set { _Notes_1 = value; } }


    #endregion    
    #region Stored Procedures
      #region Search  
      public string Search()
      {
        
        // Parameters are passed by name, so leaving a null filter out does not shift the ones
        // after it. Notes_1 gets an N prefix before the valNull result, and the integer keys pass
        // true to valNull.
        return @"exec " + SysDataSP + " @OpCode='Search'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+ 
          (EntryID_1==null?"" :",@EntryID_1="+ Utils.valNull(EntryID_1.ToString(),true) ) +
          (EntryID_2==null?"" :",@EntryID_2="+ Utils.valNull(EntryID_2.ToString(),true) ) +
          (ProjectFK_1==null?"" :",@ProjectFK_1="+ Utils.valNull(ProjectFK_1.ToString(),true) ) +
          (ProjectFK_2==null?"" :",@ProjectFK_2="+ Utils.valNull(ProjectFK_2.ToString(),true) ) +
          (PhaseTypeFK_1==null?"" :",@PhaseTypeFK_1="+ Utils.valNull(PhaseTypeFK_1.ToString(),true) ) +
          (PhaseTypeFK_2==null?"" :",@PhaseTypeFK_2="+ Utils.valNull(PhaseTypeFK_2.ToString(),true) ) +
          (Notes_1==null? "" : ",@Notes_1=N" + Utils.valNull(Notes_1)) 
        ;
      }
      #endregion
    #endregion
  }

}
