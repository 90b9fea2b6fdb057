/*
 * Holds range search criteria for broadcast objects and turns them into one command string. MVC
 * model binding fills the paired properties from a posted form, where each "_1" value is a range
 * start and each "_2" value the matching range end. Data-annotation validation checks that numbers
 * are digits only and that each end is not below its start. Search then reads the filled
 * properties and the current session and concatenates a call to the procedure text held in
 * SysDataSP. Each property only forwards to its private backing field, so a field and its property
 * always hold the same value.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class BroadcastObjects_Search
  {
    /// <summary>
    /// Backing fields for the public properties. A null value means the criterion was not supplied,
    /// and Search skips every null one.
    /// </summary>
    private int? _EntryID_1;
    private int? _ObjectsFK_1;
    private int? _NoncorporateGroupFK_1;
    private int? _CorporateGroupFK_1;
    private int? _CustomerGroupFK_1;
    private int? _EmployeeGroupFK_1;
    private int? _UserGroupFK_1;
    private bool? _NotifyEmail_1;
    private bool? _NotifySms_1;
    private int? _EntryID_2;
    private int? _ObjectsFK_2;
    private int? _NoncorporateGroupFK_2;
    private int? _CorporateGroupFK_2;
    private int? _CustomerGroupFK_2;
    private int? _EmployeeGroupFK_2;
    private int? _UserGroupFK_2;
    private bool? _NotifyEmail_2;
    private bool? _NotifySms_2;
    /// <summary>
    /// Default procedure text used by Search when nothing replaces SysDataSP. The Bind exclusion on
    /// the class keeps the model binder from filling it from request data, so only code can change
    /// it.
    /// </summary>
    private string _SysDataSP = "PLACEHOLDER_SysDataSP";

    /// <summary>
    /// The digits-only pattern is matched against the value's text. A negative number such as -3
    /// therefore fails validation, while 0 and 42 pass.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
    [Display(Name = "ObjectsFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ObjectsFK_1 { get => _ObjectsFK_1; set => _ObjectsFK_1 = value; }
    [Display(Name = "NoncorporateGroupFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? NoncorporateGroupFK_1 { get => _NoncorporateGroupFK_1; set => _NoncorporateGroupFK_1 = value; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CorporateGroupFK")]
    public int? CorporateGroupFK_1 { get => _CorporateGroupFK_1; set => _CorporateGroupFK_1 = value; }
    [Display(Name = "CustomerGroupFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CustomerGroupFK_1 { get => _CustomerGroupFK_1; set => _CustomerGroupFK_1 = value; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EmployeeGroupFK")]
    public int? EmployeeGroupFK_1 { get => _EmployeeGroupFK_1; set => _EmployeeGroupFK_1 = value; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "UserGroupFK")]
    public int? UserGroupFK_1 { get => _UserGroupFK_1; set => _UserGroupFK_1 = value; }
    /// <summary>
    /// Boolean criteria carry no pattern or comparison attribute, since they can only hold true,
    /// false or null.
    /// </summary>
    [Display(Name = "NotifyEmail")]
    public bool? NotifyEmail_1 { get => _NotifyEmail_1; set => _NotifyEmail_1 = value; }
    [Display(Name = "NotifySms")]
    public bool? NotifySms_1 { get => _NotifySms_1; set => _NotifySms_1 = value; }
    /// <summary>
    /// Each end value is compared with the start property named in CompareToPropertyName. With
    /// EntryID_1 = 10, an EntryID_2 of 9 is reported with the shown message, while 10 or 11 passes.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
    [GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "ObjectsFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ObjectsFK_2 { get => _ObjectsFK_2; set => _ObjectsFK_2 = value; }
    [GenericCompare(CompareToPropertyName = "NoncorporateGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "NoncorporateGroupFK")]
    public int? NoncorporateGroupFK_2 { get => _NoncorporateGroupFK_2; set => _NoncorporateGroupFK_2 = value; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CorporateGroupFK")]
    [GenericCompare(CompareToPropertyName = "CorporateGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? CorporateGroupFK_2 { get => _CorporateGroupFK_2; set => _CorporateGroupFK_2 = value; }
    [GenericCompare(CompareToPropertyName = "CustomerGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CustomerGroupFK")]
    public int? CustomerGroupFK_2 { get => _CustomerGroupFK_2; set => _CustomerGroupFK_2 = value; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EmployeeGroupFK")]
    [GenericCompare(CompareToPropertyName = "EmployeeGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EmployeeGroupFK_2 { get => _EmployeeGroupFK_2; set => _EmployeeGroupFK_2 = value; }
    [GenericCompare(CompareToPropertyName = "UserGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "UserGroupFK")]
    public int? UserGroupFK_2 { get => _UserGroupFK_2; set => _UserGroupFK_2 = value; }
    [Display(Name = "NotifyEmail")]
    public bool? NotifyEmail_2 { get => _NotifyEmail_2; set => _NotifyEmail_2 = value; }
    [Display(Name = "NotifySms")]
    public bool? NotifySms_2 { get => _NotifySms_2; set => _NotifySms_2 = value; }

    /// <summary>
    /// The getter is private, so only Search reads the procedure text. Outside code can set it but
    /// cannot read it back.
    /// </summary>
    public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
    /// <summary>
    /// Returns the command as a string; nothing in this method runs it.
    /// </summary>
    public string Search()
    {
      // The order is fixed: first the procedure text, then a space before @UserEntryID, then
      // @SessionID wrapped by SingleQuotesExceptNull, then one fragment for each non-null
      // criterion in the order written. Both session lookups are given "NULL" as their second
      // argument. For example, with only EntryID_1 = 5 set, every other term adds "", so the tail
      // is just the EntryID_1 prefix text followed by valNull("5", true). The appended fragments
      // add no separator of their own, so any comma between arguments has to come from the prefix
      // text.
      return SysDataSP +
        " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        (EntryID_1 == null ? "" : "PLACEHOLDER_EntryID_1" + Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : "PLACEHOLDER_EntryID_2" + Utils.valNull(EntryID_2.ToString(), true)) +
        (ObjectsFK_1 == null ? "" : "PLACEHOLDER_ObjectsFK_1" + Utils.valNull(ObjectsFK_1.ToString(), true)) +
        (ObjectsFK_2 == null ? "" : "PLACEHOLDER_ObjectsFK_2" + Utils.valNull(ObjectsFK_2.ToString(), true)) +
        (NoncorporateGroupFK_1 == null ? "" : "PLACEHOLDER_NoncorporateGroupFK_1" + Utils.valNull(NoncorporateGroupFK_1.ToString(), true)) +
        (NoncorporateGroupFK_2 == null ? "" : "PLACEHOLDER_NoncorporateGroupFK_2" + Utils.valNull(NoncorporateGroupFK_2.ToString(), true)) +
        (CorporateGroupFK_1 == null ? "" : "PLACEHOLDER_CorporateGroupFK_1" + Utils.valNull(CorporateGroupFK_1.ToString(), true)) +
        (CorporateGroupFK_2 == null ? "" : "PLACEHOLDER_CorporateGroupFK_2" + Utils.valNull(CorporateGroupFK_2.ToString(), true)) +
        (CustomerGroupFK_1 == null ? "" : "PLACEHOLDER_CustomerGroupFK_1" + Utils.valNull(CustomerGroupFK_1.ToString(), true)) +
        (CustomerGroupFK_2 == null ? "" : "PLACEHOLDER_CustomerGroupFK_2" + Utils.valNull(CustomerGroupFK_2.ToString(), true)) +
        (EmployeeGroupFK_1 == null ? "" : "PLACEHOLDER_EmployeeGroupFK_1" + Utils.valNull(EmployeeGroupFK_1.ToString(), true)) +
        (EmployeeGroupFK_2 == null ? "" : "PLACEHOLDER_EmployeeGroupFK_2" + Utils.valNull(EmployeeGroupFK_2.ToString(), true)) +
        (UserGroupFK_1 == null ? "" : "PLACEHOLDER_UserGroupFK_1" + Utils.valNull(UserGroupFK_1.ToString(), true)) +
        (UserGroupFK_2 == null ? "" : "PLACEHOLDER_UserGroupFK_2" + Utils.valNull(UserGroupFK_2.ToString(), true)) +
        (NotifyEmail_1 == null ? "" : "PLACEHOLDER_NotifyEmail_1" + Utils.valNull(NotifyEmail_1.ToString(), true)) +
        (NotifySms_1 == null ? "" : "PLACEHOLDER_NotifySms_1" + Utils.valNull(NotifySms_1.ToString(), true));
    }
  }
}
