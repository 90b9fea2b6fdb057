using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
  //-----------------------------------------------------------------
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class InspectionTeamAgent_Search
  {
    //SEARHC-START
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _EntryID_1;
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _InspectionFK_1;
    [Display(Name = "InspectionFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InspectionFK_1 { get { return _InspectionFK_1; } set { _InspectionFK_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _CustomerFK_1;
    [Display(Name = "CustomerFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateStarted_1;
    [DataType(DataType.Date)]
    [Display(Name = "DateStarted")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateStarted_1 { get { return _DateStarted_1; } set { _DateStarted_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateEnded_1;
    [DataType(DataType.Date)]
    [Display(Name = "DateEnded")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateEnded_1 { get { return _DateEnded_1; } set { _DateEnded_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _IsTeamLeader_1;
    [Display(Name = "IsTeamLeader")]
    public bool? IsTeamLeader_1 { get { return _IsTeamLeader_1; } set { _IsTeamLeader_1 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _EntryID_2;
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _InspectionFK_2;
    [Display(Name = "InspectionFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "InspectionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? InspectionFK_2 { get { return _InspectionFK_2; } set { _InspectionFK_2 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int? _CustomerFK_2;
    [Display(Name = "CustomerFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateStarted_2;
    [DataType(DataType.Date)]
    [Display(Name = "DateStarted")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? DateStarted_2 { get { return _DateStarted_2; } set { _DateStarted_2 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime? _DateEnded_2;
    [DataType(DataType.Date)]
    [Display(Name = "DateEnded")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(CompareToPropertyName = "DateEnded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? DateEnded_2 { get { return _DateEnded_2; } set { _DateEnded_2 = value; } }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool? _IsTeamLeader_2;
    [Display(Name = "IsTeamLeader")]
    public bool? IsTeamLeader_2 { get { return _IsTeamLeader_2; } set { _IsTeamLeader_2 = value; } }

    //SEARHC-END

    private string _SysDataSP = "EXEC [dbo].[SEL_tbInspectionTeamAgent] ";
    ///<summary>
    ///Sets/Gets the stored procedure to call when searching
    ///</summary>
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

    /// <summary>
    /// Builds the SQL needed to perform a search
    /// </summary>
    #if REPEAT // built in InspectionTeamAgent.cs
    public string Search()
    {
      return SysDataSP +
          Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" +
          Utils.GetSessionValue(Sessions.SessionID) + "'" +
          (EntryID_1.HasValue       ? "" + Utils.valNull(EntryID_1.ToString(), true) : "") +
          (!EntryID_2.HasValue      ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
          (!InspectionFK_1.HasValue ? "" : "," + Utils.valNull(InspectionFK_1.ToString(), true)) +
          (!InspectionFK_2.HasValue ? "" : "," + Utils.valNull(InspectionFK_2.ToString(), true)) +
          (!CustomerFK_1.HasValue   ? "" : "," + Utils.valNull(CustomerFK_1.ToString(), true)) +
          (!CustomerFK_2.HasValue   ? "" : "," + Utils.valNull(CustomerFK_2.ToString(), true)) +
          (!DateStarted_1.HasValue  ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
          (!DateStarted_2.HasValue  ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
          (!DateEnded_1.HasValue    ? "" : "," + Utils.valNull(Utils.ToDateString(DateEnded_1))) +
          (!DateEnded_2.HasValue    ? "" : "," + Utils.valNull(Utils.ToDateString(DateEnded_2))) +
          (!IsTeamLeader_1.HasValue ? "" : "," + Utils.valNull(IsTeamLeader_1.ToString(), true)) +
          "";
    }
    #endif
  }
}
