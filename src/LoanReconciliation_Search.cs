/*
 * Builds, as a string, the T-SQL command that runs a loan reconciliation search through a stored
 * procedure. Filter values sit in nullable backing fields, mostly in _1/_2 pairs. Search() starts
 * with the fixed @O=1, user and session parameters, then adds a named parameter for each filter
 * that has a value. The procedure name can be set but not read from outside, and MVC model binding
 * skips it. Callers set the filters first, then call Search() to get the command text.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models {
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class LoanReconciliation_Search {
    public LoanReconciliation_Search() { }
    /// <summary>
    /// This is the default procedure. Outside code can replace it through the setter, but only this
    /// class can read it back.
    /// </summary>
    private string _SysDataSP = "[dbo].[_DataIu-LoanReconciliation]";
    public string SysDataSP {
       private get { return _SysDataSP;} set { _SysDataSP = value;}
    }
    /// <summary>
    /// These fields are hidden from the debugger's variable view. A null field means its parameter
    /// is left out of the command entirely, so the procedure falls back to that parameter's own
    /// default.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Eid_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Eid_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IceCheckFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IceCheckFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _IcePaymentFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ObjectsFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ObjectsFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ClientName_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ClientName_2;

    /// <summary>
    /// The session values are read through Utils.GetSessionValue each time Search runs, so the
    /// result reflects the session current at that call.
    /// </summary>
    public string Search()
    {
      // Every optional parameter is passed by name, so the order of the appends does not change
      // which procedure argument each value binds to. Amounts are formatted with InvariantCulture,
      // so 1234.5 is written as 1234.5 even under a culture that uses a decimal comma. Numeric
      // filters pass true to valNull, and ClientName_1 passes false.
      return "exec " + SysDataSP + " @O=1"
        + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
        + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
        + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
        + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
        + (!IceCheckFK_1.HasValue ? "" : ",@IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(), true))
        + (!IceCheckFK_2.HasValue ? "" : ",@IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(), true))
        + (!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
        + (!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
        + (!Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (!Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (!CustomerBankAccountFK_1.HasValue ? "" : ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
        + (!CustomerBankAccountFK_2.HasValue ? "" : ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
        + (!ObjectsFK_1.HasValue ? "" : ",@ObjectsFK_1=" + Utils.valNull(ObjectsFK_1.ToString(), true))
        + (!ObjectsFK_2.HasValue ? "" : ",@ObjectsFK_2=" + Utils.valNull(ObjectsFK_2.ToString(), true))
        + (!Eid_1.HasValue ? "" : ",@Eid_1=" + Utils.valNull(Eid_1.ToString(), true))
        + (!Eid_2.HasValue ? "" : ",@Eid_2=" + Utils.valNull(Eid_2.ToString(), true))
        + (ClientName_1 == null ? "" : ",@ClientName_1=" + Utils.valNull(ClientName_1, false))
        ;
    }
  }
}
