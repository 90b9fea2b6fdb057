namespace ErpWeb.Services.Models
{
  using ErpWeb.Services.MyCode;
  using Newtonsoft.Json;
  using System.ComponentModel.DataAnnotations;
  using System.Diagnostics;
  using System.Net.Http;
  using System.Runtime.CompilerServices;
  using System.Web;

  public partial class TaxType_Search
  {
    private string _solbenoSites = "SysMstAdmin";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _TaxTypeName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _TaxTypeName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PaymentFrequencyFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PaymentFrequencyFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidByCorporate_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidByCorporate_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidByNoncorporate_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidByNoncorporate_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToState_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToState_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AccountChartFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _AccountChartFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToLocal_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToLocal_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToFederal_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _IsPaidToFederal_2;

    #if REPEAT // built in TaxType_Search.Criteria.cs
    public string Search()
    {
      return "SET NOCOUNT ON " + SysDataSP + " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
        (this.EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)  : "" ) +
        (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) ) +
        (this.TaxTypeName_1 == null ? "" : ", @TaxTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.TaxTypeName_1, false) ) +
        (!this.PaymentFrequencyFK_1.HasValue ? "" : ", @PaymentFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentFrequencyFK_1.ToString(), true) ) +
        (!this.PaymentFrequencyFK_2.HasValue ? "" : ", @PaymentFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentFrequencyFK_2.ToString(), true) ) +
        (!this.IsPaidByCorporate_1.HasValue ? "" : ", @IsPaidByCorporate_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsPaidByCorporate_1.ToString(), true) ) +
        (!this.IsPaidByNoncorporate_1.HasValue ? "" : ", @IsPaidByNoncorporate_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsPaidByNoncorporate_1.ToString(), true) ) +
        (!this.IsPaidToState_1.HasValue ? "" : ", @IsPaidToState_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsPaidToState_1.ToString(), true) ) +
        (!this.AccountChartFK_1.HasValue ? "" : ", @AccountChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_1.ToString(), true) ) +
        (!this.AccountChartFK_2.HasValue ? "" : ", @AccountChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_2.ToString(), true) ) +
        (!this.IsPaidToLocal_1.HasValue ? "" : ", @IsPaidToLocal_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsPaidToLocal_1.ToString(), true) ) +
        (!this.IsPaidToFederal_1.HasValue ? "" : ", @IsPaidToFederal_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsPaidToFederal_1.ToString(), true) )              ;
    }
    #endif
  }
}
