/*
 * Builds the text of one SQL exec statement that runs the procedure named in SysDataSP with OpCode
 * 'Search'. It adds session values and only the filter properties that are set, and returns the
 * string without running it.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// MVC model binding skips SysDataSP, so request data cannot replace the procedure name that
  /// Search puts in the statement.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class PhaseType_Search
  {
    public PhaseType_Search()
    {
    }
    #region Properties
        public string SysDataSP { private get; set; } = "wPhaseType_Data";

    private int? _EntryID_1;
    public int? EntryID_1 { get => _EntryID_1; set { _EntryID_1 = value; } }
    private int? _EntryID_2;
    public int? EntryID_2 { get => _EntryID_2; set { _EntryID_2 = value; } }
    private string _PhaseTypeName_1;
    public string PhaseTypeName_1 { get => _PhaseTypeName_1; set { _PhaseTypeName_1 = value; } }


    #endregion    
    #region Stored Procedures
      #region Search  
      public string Search()
      {
        
        // Each null filter adds nothing. For example, EntryID_1 = 7 with the rest null adds only
        // ",@EntryID_1=" plus the valNull result for "7".
        return @"exec " + SysDataSP + " @OpCode='Search'" + 
          ",@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
          ",@AccountFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))+ 
          (EntryID_1==null?"" :",@EntryID_1="+ Utils.valNull(EntryID_1.ToString(),true) ) +
          (EntryID_2==null?"" :",@EntryID_2="+ Utils.valNull(EntryID_2.ToString(),true) ) +
          (PhaseTypeName_1==null? "" : ",@PhaseTypeName_1=N" + Utils.valNull(PhaseTypeName_1)) 
        ;
      }
      #endregion
    #endregion
  }

}
