/*
 * Holds range filters for searching invoice items, each as a _1 start and _2 end pair bound from a
 * form, and turns them into the text of an exec call to a stored procedure. Annotations set
 * labels, digit-only patterns and a 150-character limit on Notes. The _2 ends of EntryID and
 * InvoiceItemFK declare a greater-or-equal comparison against their starts. Search reads the
 * session user and session id, then appends a clause for each set filter after the procedure name
 * held in SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
/// <summary>
/// The MVC binder skips SysDataSP, so a form post cannot replace the procedure name.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class InvoiceItemsWithNoBidding_Search
{
    /// <summary>
    /// A null value means no filter, and Search then omits that parameter.
    /// </summary>
    private int? _EntryID_1;
    private int? _InvoiceItemFK_1;
    private string _Notes_1;
    private int? _EntryID_2;
    private int? _InvoiceItemFK_2;
    private string _Notes_2;

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1
    {
        get => _EntryID_1;
        set => _EntryID_1 = value;
    }

    [Display(Name = "InvoiceItemFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InvoiceItemFK_1
    {
        get => _InvoiceItemFK_1;
        set => _InvoiceItemFK_1 = value;
    }

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1
    {
        get => _Notes_1;
        set => _Notes_1 = value;
    }

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2
    {
        get => _EntryID_2;
        set => _EntryID_2 = value;
    }

    /// <summary>
    /// Declares, through GenericCompare, that the end of the InvoiceItemFK range must be at least
    /// InvoiceItemFK_1.
    /// </summary>
    [Display(Name = "InvoiceItemFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
    public int? InvoiceItemFK_2
    {
        get => _InvoiceItemFK_2;
        set => _InvoiceItemFK_2 = value;
    }

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2
    {
        get => _Notes_2;
        set => _Notes_2 = value;
    }

    /// <summary>
    /// Search uses the value held when it is called: this default unless code has assigned another.
    /// </summary>
    private string _SysDataSP = "Portal.InvoiceItemsWithNoBidding_X";

    public string SysDataSP
    {
        private get => _SysDataSP;
        set => _SysDataSP = value;
    }

    public string Search()
    {
        return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
               ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
               (InvoiceItemFK_1 == null ? "" : ", @InvoiceItemFK_1=" + MyCode.Utils.valNull(InvoiceItemFK_1.ToString(), true)) +
               (InvoiceItemFK_2 == null ? "" : ", @InvoiceItemFK_2=" + MyCode.Utils.valNull(InvoiceItemFK_2.ToString(), true)) +
               (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1));
    }
}
}
