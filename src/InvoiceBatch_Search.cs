/*
 * Holds range filters for searching invoice batches, each as a _1 start and _2 end pair bound from
 * a form, and turns them into the text of an exec call to a stored procedure. Data annotations on
 * the properties set labels, digit-only patterns, a 150-character limit and date formatting. The
 * _2 ends of EntryID and ClosedDate declare a greater-or-equal comparison against their starts.
 * Search reads the session user and session id, then appends the set filters after the procedure
 * name held in SysDataSP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
/// <summary>
/// The MVC model binder skips SysDataSP, so a posted form field cannot change the procedure name;
/// only code can set it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class InvoiceBatch_Search
{
    /// <summary>
    /// A null value means the filter was left empty, and Search then leaves that parameter out of
    /// the call.
    /// </summary>
    private int? _EntryID_1;
    private string _BatchRef_1;
    private bool? _IsClosed_1;
    private DateTime? _ClosedDate_1;
    private int? _EntryID_2;
    private string _BatchRef_2;
    private bool? _IsClosed_2;
    private DateTime? _ClosedDate_2;

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1
    {
        get => _EntryID_1;
        set => _EntryID_1 = value;
    }

    [Display(Name = "BatchRef")]
    [MaxLength(150)]
    public string BatchRef_1
    {
        get => _BatchRef_1;
        set => _BatchRef_1 = value;
    }

    [Display(Name = "IsClosed")]
    public bool? IsClosed_1
    {
        get => _IsClosed_1;
        set => _IsClosed_1 = value;
    }

    /// <summary>
    /// ApplyFormatInEditMode keeps the dd-MMM-yyyy pattern in edit inputs as well as in display.
    /// </summary>
    [Display(Name = "ClosedDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? ClosedDate_1
    {
        get => _ClosedDate_1;
        set => _ClosedDate_1 = value;
    }

    /// <summary>
    /// Declares, through GenericCompare, that the end of the EntryID range must be at least
    /// EntryID_1.
    /// </summary>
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

    [Display(Name = "BatchRef")]
    [MaxLength(150)]
    public string BatchRef_2
    {
        get => _BatchRef_2;
        set => _BatchRef_2 = value;
    }

    [Display(Name = "IsClosed")]
    public bool? IsClosed_2
    {
        get => _IsClosed_2;
        set => _IsClosed_2 = value;
    }

    [Display(Name = "ClosedDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName = "ClosedDate_1",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? ClosedDate_2
    {
        get => _ClosedDate_2;
        set => _ClosedDate_2 = value;
    }

    private string _SysDataSP = "Portal.InvoiceBatch_Search";

    public string SysDataSP
    {
        // The getter is private, so outside code can set the procedure name but never read it
        // back; only Search reads it.
        private get => _SysDataSP;
        set => _SysDataSP = value;
    }

    public string Search()
    {
        return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
               ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
               (BatchRef_1 == null ? "" : ", @BatchRef_1=" + MyCode.Utils.valNull(BatchRef_1)) +
               (IsClosed_1 == null ? "" : ", @IsClosed_1=" + MyCode.Utils.valNull(IsClosed_1.ToString(), true)) +
               (ClosedDate_1 == null
                   ? ""
                   : ", @ClosedDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClosedDate_1))) +
               (ClosedDate_2 == null
                   ? ""
                   : ", @ClosedDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClosedDate_2)));
    }
}
}
