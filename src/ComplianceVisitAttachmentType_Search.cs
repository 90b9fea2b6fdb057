/*
 * Collects search filters for compliance visit attachment types from a bound request, checks them
 * with data annotations, and builds one SQL exec command string from them. Search adds the session
 * user and session ID, then a named parameter for each filter that holds a value.
 */
using ErpWeb.Services.Models;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{  
  /// <summary>
  /// Excluding SysDataSP from MVC binding means request data cannot set the procedure name; only
  /// code can assign it.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class ComplianceVisitAttachmentType_Search
  {
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    [MaxLength(150)]
    [Display(Name = "ComplianceVisitAttachmentTypeName")]
    public string ComplianceVisitAttachmentTypeName_1 { get; set; }

    [Display(Name = "IsRequired")]
    public bool? IsRequired_1 { get; set; }


    /// <summary>
    /// Each _2 field is the upper end of a range whose lower end is the matching _1 field; this
    /// attribute compares against EntryID_1 and rejects a smaller end value.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "ComplianceVisitAttachmentTypeName")]
    [MaxLength(150)]
    public string ComplianceVisitAttachmentTypeName_2 { get; set; }

    [Display(Name = "IsRequired")]
    public bool? IsRequired_2 { get; set; }

    
    // F: Search
    private string _SysDataSP = "sysComplianceVisitAttachmentType";
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public string Search()
    {
      // The positional '1' must come first, because T-SQL requires every argument after a named
      // one to be named as well. Example: with only EntryID_1 = 5 set, the string ends with
      // ",@incEntryID=" plus valNull("5", isNumeric:true).
      return "exec " + SysDataSP + " '1'"
              + ",@MyUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              +( EntryID_1.HasValue ?
                ",@incEntryID="                                   + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric:true):"")
              +( EntryID_2.HasValue ?
                ",@incEntryID_2="                                   + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric:true):"")
              +( ComplianceVisitAttachmentTypeName_1 != null ?
                ",@incComplianceVisitAttachmentTypeName="                                   + MyCode.Utils.valNull(ComplianceVisitAttachmentTypeName_1):"")
              + (IsRequired_1.HasValue ?
                ",@incIsRequired="                                   + MyCode.Utils.valNull(IsRequired_1.ToString(), isNumeric:true):"");
    }
  }
}
