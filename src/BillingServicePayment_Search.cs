namespace ErpWeb.Services.Models;

using System;
using A;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class BillingServicePayment_Search
{
    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? EntryID_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? BillingServiceFK_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public decimal? AmountPaid_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? PaymentGatewayFK_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public string GatewayReference_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public DateTime? DateRequested_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public DateTime? DateCompleted_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public bool? IsCompletedOk_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? EntryID_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? BillingServiceFK_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public decimal? AmountPaid_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public int? PaymentGatewayFK_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public string GatewayReference_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public DateTime? DateRequested_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public DateTime? DateCompleted_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public bool? IsCompletedOk_2 { get; set; }
    #endif

    private string _SysDataSP = OTWB.B(1074265);

    public string SysDataSP
    {
      private get
      {
        return this._SysDataSP;
      }
      set
      {
        this._SysDataSP = value;
      }
    }

    public BillingServicePayment_Search()
    {
    }

    #if REPEAT // built in BillingServicePayment_Search.gen.cs
    public string Search()
    {
      return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (this.EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.BillingServiceFK_1.HasValue ? OTWB.B(286656) + ErpWeb.Services.MyCode.Utils.valNull(this.BillingServiceFK_1.ToString(), true) : "") + (this.BillingServiceFK_2.HasValue ? OTWB.B(286705) + ErpWeb.Services.MyCode.Utils.valNull(this.BillingServiceFK_2.ToString(), true) : "") + (this.AmountPaid_1.HasValue ? OTWB.B(283334) + ErpWeb.Services.MyCode.Utils.valNull(this.AmountPaid_1.ToString(), true) : "") + (this.AmountPaid_2.HasValue ? OTWB.B(283371) + ErpWeb.Services.MyCode.Utils.valNull(this.AmountPaid_2.ToString(), true) : "") + (this.PaymentGatewayFK_1.HasValue ? OTWB.B(286852) + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentGatewayFK_1.ToString(), true) : "") + (this.PaymentGatewayFK_2.HasValue ? OTWB.B(286901) + ErpWeb.Services.MyCode.Utils.valNull(this.PaymentGatewayFK_2.ToString(), true) : "") + (this.GatewayReference_1 == null ? "" : OTWB.B(286950) + ErpWeb.Services.MyCode.Utils.valNull(this.GatewayReference_1, false)) + (!this.DateRequested_1.HasValue ? "" : OTWB.B(490976) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(new DateTime?(this.DateRequested_1.Value)))) + (!this.DateRequested_2.HasValue ? "" : OTWB.B(491019) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(new DateTime?(this.DateRequested_2.Value)))) + (!this.DateCompleted_1.HasValue ? "" : OTWB.B(192288) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(new DateTime?(this.DateCompleted_1.Value)))) + (!this.DateCompleted_2.HasValue ? "" : OTWB.B(192331) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(new DateTime?(this.DateCompleted_2.Value)))) + (!this.IsCompletedOk_1.HasValue ? "" : OTWB.B(578487) + ErpWeb.Services.MyCode.Utils.valNull(this.IsCompletedOk_1.ToString(), true));
    }
    #endif
}
