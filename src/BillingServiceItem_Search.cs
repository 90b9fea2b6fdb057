namespace ErpWeb.Services.Models;

using global::System;
using global::System.Globalization;
using global::A;

public partial class BillingServiceItem_Search
{
    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? EntryID_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? BillingServiceFK_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? BillItemFK_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public decimal? UnitPrice_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? Quantity_1 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? EntryID_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? BillingServiceFK_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? BillItemFK_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public decimal? UnitPrice_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public int? Quantity_2 { get; set; }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    private string _SysDataSP = OTWB.B(1074004);
    #endif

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

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public BillingServiceItem_Search()
    {
    }
    #endif

    #if REPEAT // built in BillingServiceItem_Search.Criteria.cs
    public string Search()
    {
      return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (this.EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.BillingServiceFK_1.HasValue ? OTWB.B(286656) + ErpWeb.Services.MyCode.Utils.valNull(this.BillingServiceFK_1.ToString(), true) : "") + (this.BillingServiceFK_2.HasValue ? OTWB.B(286705) + ErpWeb.Services.MyCode.Utils.valNull(this.BillingServiceFK_2.ToString(), true) : "") + (this.BillItemFK_1.HasValue ? OTWB.B(16731) + ErpWeb.Services.MyCode.Utils.valNull(this.BillItemFK_1.ToString(), true) : "") + (this.BillItemFK_2.HasValue ? OTWB.B(16768) + ErpWeb.Services.MyCode.Utils.valNull(this.BillItemFK_2.ToString(), true) : "") + (this.UnitPrice_1.HasValue ? OTWB.B(451694) + ErpWeb.Services.MyCode.Utils.valNull(this.UnitPrice_1.ToString(), true) : "") + (this.UnitPrice_2.HasValue ? OTWB.B(451729) + ErpWeb.Services.MyCode.Utils.valNull(this.UnitPrice_2.ToString(), true) : "") + (this.Quantity_1.HasValue ? OTWB.B(280628) + ErpWeb.Services.MyCode.Utils.valNull(this.Quantity_1.ToString(), true) : "") + (this.Quantity_2.HasValue ? OTWB.B(280661) + ErpWeb.Services.MyCode.Utils.valNull(this.Quantity_2.ToString(), true) : "");
    }
    #endif
}
