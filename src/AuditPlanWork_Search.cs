/*
 * Holds the criteria of an audit plan work search form and turns them into a text command that
 * runs a stored procedure. Each searchable column has a start value (suffix _1) and an end value
 * (suffix _2). Every end value except Notes_2 is declared greater than or equal to its start. MVC
 * binds the posted form into the properties, and code sets SysDataSP. Search then writes "exec",
 * the procedure name, the session's user and session identifiers, and one named argument for each
 * non-null criterion. The data annotations supply the views' labels, date display and validation
 * messages.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

using System.Web.Security;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form value cannot choose the procedure name; it
    /// is only filled when code calls its setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AuditPlanWork_Search
    {
        #region Generated Properties template for Properties pane - Search
        private int? _EntryID_1;
        /// <summary>
        /// The digits-only pattern is checked against the value's text, so a negative number such
        /// as -5 fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        private int? _AuditPlanFK_1;
        [Display(Name = "AuditPlanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditPlanFK_1 { get { return _AuditPlanFK_1; } set { _AuditPlanFK_1 = value; } }

        private int? _TaxAuditFK_1;
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditFK_1 { get { return _TaxAuditFK_1; } set { _TaxAuditFK_1 = value; } }

        /// <summary>
        /// Date criteria go through Utils.ToDateString and then valNull without the true flag that
        /// the numeric criteria pass.
        /// </summary>
        private DateTime? _TargetStartDate_1;
        /// <summary>
        /// Shown and edited as a two-digit day, three-letter month and four-digit year, and
        /// ApplyFormatInEditMode keeps that format in input fields too.
        /// </summary>
        [Display(Name = "TargetStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TargetStartDate_1 { get { return _TargetStartDate_1; } set { _TargetStartDate_1 = value; } }

        private DateTime? _TargetCompletionDate_1;
        [Display(Name = "TargetCompletionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TargetCompletionDate_1 { get { return _TargetCompletionDate_1; } set { _TargetCompletionDate_1 = value; } }

        private DateTime? _ActualStartDate_1;
        [Display(Name = "ActualStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualStartDate_1 { get { return _ActualStartDate_1; } set { _ActualStartDate_1 = value; } }

        private DateTime? _ActualCompletionDate_1;
        [Display(Name = "ActualCompletionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualCompletionDate_1 { get { return _ActualCompletionDate_1; } set { _ActualCompletionDate_1 = value; } }

        /// <summary>
        /// Start of the TaxAuditTeamStaffFK range, which Search writes last, after all the date
        /// arguments.
        /// </summary>
        private int? _TaxAuditTeamStaffFK_1;
        [Display(Name = "TaxAuditTeamStaffFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditTeamStaffFK_1 { get { return _TaxAuditTeamStaffFK_1; } set { _TaxAuditTeamStaffFK_1 = value; } }

        /// <summary>
        /// Limited to 2500 characters, yet Search appends no argument for Notes_1 or Notes_2, so
        /// these values take part only in validation and redisplay.
        /// </summary>
        private string _Notes_1;
        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }

        //Range
        private int? _EntryID_2;
        /// <summary>
        /// End of the EntryID range; GenericCompare names EntryID_1 with GreaterThanOrEqual, so an
        /// end below the start is reported with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        private int? _AuditPlanFK_2;
        [Display(Name = "AuditPlanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="AuditPlanFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AuditPlanFK_2 { get { return _AuditPlanFK_2; } set { _AuditPlanFK_2 = value; } }

        private int? _TaxAuditFK_2;
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuditFK_2 { get { return _TaxAuditFK_2; } set { _TaxAuditFK_2 = value; } }

        private DateTime? _TargetStartDate_2;
        [Display(Name = "TargetStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="TargetStartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TargetStartDate_2 { get { return _TargetStartDate_2; } set { _TargetStartDate_2 = value; } }

        private DateTime? _TargetCompletionDate_2;
        [Display(Name = "TargetCompletionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="TargetCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TargetCompletionDate_2 { get { return _TargetCompletionDate_2; } set { _TargetCompletionDate_2 = value; } }

        private DateTime? _ActualStartDate_2;
        [Display(Name = "ActualStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="ActualStartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ActualStartDate_2 { get { return _ActualStartDate_2; } set { _ActualStartDate_2 = value; } }

        private DateTime? _ActualCompletionDate_2;
        [Display(Name = "ActualCompletionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="ActualCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ActualCompletionDate_2 { get { return _ActualCompletionDate_2; } set { _ActualCompletionDate_2 = value; } }

        private int? _TaxAuditTeamStaffFK_2;
        [Display(Name = "TaxAuditTeamStaffFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName ="TaxAuditTeamStaffFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuditTeamStaffFK_2 { get { return _TaxAuditTeamStaffFK_2; } set { _TaxAuditTeamStaffFK_2 = value; } }

        /// <summary>
        /// Unlike every other _2 property, Notes_2 carries no GenericCompare, so no ordering is
        /// checked between the two Notes values.
        /// </summary>
        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(2500)]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }

        #endregion
  /// <summary>
  /// Starts as an empty string rather than null, and it must be set before Search because its value
  /// follows "exec " directly.
  /// </summary>
  private string _SysDataSP = "";
  /// <summary>
  /// The getter is private, so only Search reads the procedure name; other code can set it but
  /// cannot read it back.
  /// </summary>
  public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

  /// <summary>
  /// Reads the user and session identifiers through Utils.GetSessionValue on each call, so the
  /// result depends on the current session as well as on the properties.
  /// </summary>
  public string Search()
  {
    // The user and session arguments are always written first, and each optional piece begins with
    // ", ", so the list stays comma-separated however many criteria are null. For example, with
    // EntryID_1 = 5, EntryID_2 null and TargetStartDate_1 set, the text gains ", @EntryID="
    // followed by valNull("5", true), then ", @TargetStartDate=" with the converted date, and no
    // @EntryID_2. Start values use the bare column name and end values add "_2". The order is
    // fixed: the three key pairs, then the four date pairs, then TaxAuditTeamStaffFK.
    return "exec " +SysDataSP+" "
    + " @UserEntryID="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
    + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
 //---- Exact Numbers Search 
    + (EntryID_1 == null ? "" :", @EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
    + (EntryID_2 == null ? "" :", @EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
    + (AuditPlanFK_1 == null ? "" :", @AuditPlanFK="+ErpWeb.Services.MyCode.Utils.valNull(AuditPlanFK_1.ToString(), true))
    + (AuditPlanFK_2 == null ? "" :", @AuditPlanFK_2="+ErpWeb.Services.MyCode.Utils.valNull(AuditPlanFK_2.ToString(), true))
    + (TaxAuditFK_1 == null ? "" :", @TaxAuditFK="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true))
    + (TaxAuditFK_2 == null ? "" :", @TaxAuditFK_2="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true))

 //---- Dates Search 
    + (TargetStartDate_1 == null ? "" :", @TargetStartDate="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetStartDate_1)))
    + (TargetStartDate_2 == null ? "" :", @TargetStartDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetStartDate_2)))
    + (TargetCompletionDate_1 == null ? "" :", @TargetCompletionDate="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_1)))
    + (TargetCompletionDate_2 == null ? "" :", @TargetCompletionDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_2)))
    + (ActualStartDate_1 == null ? "" :", @ActualStartDate="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_1)))
    + (ActualStartDate_2 == null ? "" :", @ActualStartDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_2)))
    + (ActualCompletionDate_1 == null ? "" :", @ActualCompletionDate="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_1)))
    + (ActualCompletionDate_2 == null ? "" :", @ActualCompletionDate_2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_2)))

 //---- Exact Numbers Search 
    + (TaxAuditTeamStaffFK_1 == null ? "" :", @TaxAuditTeamStaffFK="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditTeamStaffFK_1.ToString(), true))
    + (TaxAuditTeamStaffFK_2 == null ? "" :", @TaxAuditTeamStaffFK_2="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditTeamStaffFK_2.ToString(), true))
;
  }
    }
}
