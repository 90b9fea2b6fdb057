/*
 * Holds search criteria for vacancy processing records as start (_1) and end (_2) bounds and turns
 * them into one comma-separated command string. Model binding fills the bound properties but never
 * SysDataSP, and the attributes check that numbers are digits only, that notes stay within 150
 * characters and that each end bound is not below its start. Search then writes the command name,
 * the session's user and session ids and the table name, and adds one condition for each bound
 * that is set. A bound left unset adds nothing.
 */
namespace ErpWeb.Services.Models
{
  using ErpWeb.Services;
  using ErpWeb.Services.MyCode;
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.Web;

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class VacancyProcessing_Search
  {
    
    /// <summary>
    /// Start-bound backing fields. A null here means Search leaves that lower limit out.
    /// </summary>
    private int? _EntryID_1;
    private int? _VacancyFK_1;
    private int? _VacancyProcessingActionFK_1;
    private int? _ActionBy_1;
    private DateTime? _DateStarted_1;
    private DateTime? _DateCompleted_1;
    private string _Notes_1 ;
    
    /// <summary>
    /// End-bound backing fields. They pair by name with the start fields above.
    /// </summary>
    private int? _EntryID_2;
    private int? _VacancyFK_2;
    private int? _VacancyProcessingActionFK_2;
    private int? _ActionBy_2;
    private DateTime? _DateStarted_2;
    private DateTime? _DateCompleted_2;
    private string _Notes_2 ;
    /// <summary>
    /// Default command name, written first in Search's result. The class-level Bind exclusion stops
    /// a posted form from changing it, so only code calling the setter can replace it.
    /// </summary>
    private string _SysDataSP = "sys_ShowDataPaging";

    /// <summary>
    /// The regex check runs on the number's text form, so a value such as 42 passes and a negative
    /// value such as -3 fails.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 
    {
      get { return _EntryID_1; }
      set { _EntryID_1 = value; }
    }
    [Display(Name = "VacancyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VacancyFK_1 
    {
      get { return _VacancyFK_1; }
      set { _VacancyFK_1 = value; }
    }
    [Display(Name = "VacancyProcessingActionFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VacancyProcessingActionFK_1 
    {
      get { return _VacancyProcessingActionFK_1; }
      set { _VacancyProcessingActionFK_1 = value; }
    }
    [Display(Name = "ActionBy")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ActionBy_1 
    {
      get { return _ActionBy_1; }
      set { _ActionBy_1 = value; }
    }
    /// <summary>
    /// Dates show as dd-MMM-yyyy, and ApplyFormatInEditMode uses the same format in edit fields.
    /// </summary>
    [Display(Name = "DateStarted")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? DateStarted_1 
    {
      get { return _DateStarted_1; }
      set { _DateStarted_1 = value; }
    }
    [Display(Name = "DateCompleted")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? DateCompleted_1 
    {
      get { return _DateCompleted_1; }
      set { _DateCompleted_1 = value; }
    }
    /// <summary>
    /// MaxLength(150) limits the text that becomes the LIKE operand in Search.
    /// </summary>
    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 
    {
      get { return _Notes_1; }
      set { _Notes_1 = value; }
    }

    /// <summary>
    /// Each end bound is checked with GenericCompare against its start property. EntryID_1 = 10
    /// with EntryID_2 = 4 fails with the end-value message, while equal values pass.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 
    {
      get { return _EntryID_2; }
      set { _EntryID_2 = value; }
    }
    [Display(Name = "VacancyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "VacancyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? VacancyFK_2 
    {
      get { return _VacancyFK_2; }
      set { _VacancyFK_2 = value; }
    }
    [Display(Name = "VacancyProcessingActionFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "VacancyProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? VacancyProcessingActionFK_2 
    {
      get { return _VacancyProcessingActionFK_2; }
      set { _VacancyProcessingActionFK_2 = value; }
    }
    [Display(Name = "ActionBy")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? ActionBy_2 
    {
      get { return _ActionBy_2; }
      set { _ActionBy_2 = value; }
    }
    [Display(Name = "DateStarted")]
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? DateStarted_2 
    {
      get { return _DateStarted_2; }
      set { _DateStarted_2 = value; }
    }
    [Display(Name = "DateCompleted")]
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? DateCompleted_2 
    {
      get { return _DateCompleted_2; }
      set { _DateCompleted_2 = value; }
    }
    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 
    {
      get { return _Notes_2; }
      set { _Notes_2 = value; }
    }

    /// <summary>
    /// The setter is public and the getter private, so outside code can swap the command name while
    /// only this class reads it.
    /// </summary>
    public string SysDataSP
    {
      set { _SysDataSP = value; }
      private get { return _SysDataSP; }
    }

    /// <summary>
    /// Builds the result by concatenation in a fixed order: command name, user entry id, session
    /// id, the table name VacancyProcessing, then the conditions in property order with each start
    /// before its end. Start bounds become "&gt;=" conditions, end bounds "&lt;=", and Notes_1
    /// becomes a LIKE condition. Numbers pass through Utils.valNull with true, and the Notes text
    /// with false. For example, with only EntryID_1 = 5 set, the string ends in ",
    /// VacancyProcessing, VacancyProcessing.EntryID &gt;= " followed by valNull's form of "5".
    /// </summary>
    public string Search()
    {        
        // Both session lookups pass "'0'" as their fallback argument. They are joined with a plain
        // comma, with no quoting added here.
        string Result = SysDataSP +
        ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "'0'") +
        ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "'0'") +
        ", VacancyProcessing" + 
        (!EntryID_1.HasValue ? "" : ", VacancyProcessing.EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
        (!EntryID_2.HasValue ? "" : ", VacancyProcessing.EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
        (!VacancyFK_1.HasValue ? "" : ", VacancyProcessing.VacancyFK >= " + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_1.ToString(), true)) +
        (!VacancyFK_2.HasValue ? "" : ", VacancyProcessing.VacancyFK <= " + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_2.ToString(), true)) +
        (!VacancyProcessingActionFK_1.HasValue ? "" : ", VacancyProcessing.VacancyProcessingActionFK >= " + ErpWeb.Services.MyCode.Utils.valNull(VacancyProcessingActionFK_1.ToString(), true)) +
        (!VacancyProcessingActionFK_2.HasValue ? "" : ", VacancyProcessing.VacancyProcessingActionFK <= " + ErpWeb.Services.MyCode.Utils.valNull(VacancyProcessingActionFK_2.ToString(), true)) +
        (!ActionBy_1.HasValue ? "" : ", VacancyProcessing.ActionBy >= " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) +
        (!ActionBy_2.HasValue ? "" : ", VacancyProcessing.ActionBy <= " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) +
        (!DateStarted_1.HasValue ? "" : ", VacancyProcessing.DateStarted >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) +
        (!DateStarted_2.HasValue ? "" : ", VacancyProcessing.DateStarted <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) +
        (!DateCompleted_1.HasValue ? "" : ", VacancyProcessing.DateCompleted >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) +
        (!DateCompleted_2.HasValue ? "" : ", VacancyProcessing.DateCompleted <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) +
        (Notes_1 == null ? "" : ", VacancyProcessing.Notes LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
         
      // Returns the text only. Running it is left to the caller.
      return Result;
    }
  }
}
