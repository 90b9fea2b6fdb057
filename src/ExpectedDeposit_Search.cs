using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class ExpectedDeposit_Search
    {
        #if REPEAT // built in ExpectedDeposit_Search.generated.cs
        public string SysDataSP { private get; set; } = "dbo.Wss_ErpSys_Data";
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? DebitBankAccountFK_1 { get; set; }
        public int? DebitBankAccountFK_2 { get; set; }
        public int? CreditBankAccountFK_1 { get; set; }
        public int? CreditBankAccountFK_2 { get; set; }
        public decimal? ExpectedAmount_1 { get; set; }
        public decimal? ExpectedAmount_2 { get; set; }
        public DateTime? ExpectedDate_1 { get; set; }
        public DateTime? ExpectedDate_2 { get; set; }
        public string UniqueDepositReference_1 { get; set; }
        public decimal? ActualAmount_1 { get; set; }
        public decimal? ActualAmount_2 { get; set; }
        public DateTime? ActualDate_1 { get; set; }
        public DateTime? ActualDate_2 { get; set; }
        public string CustomerNarration_1 { get; set; }
        public string BankUniqueReference_1 { get; set; }
        public string BankNarration_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? IceCheckFK_1 { get; set; }
        public int? IceCheckFK_2 { get; set; }
        public string BillRef_1 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_1 { get; set; }
        public int? Eid_2 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public int? BillItemFK_1 { get; set; }
        public int? BillItemFK_2 { get; set; }
        public string CustomerData_1 { get; set; }
        public int? BillingServiceFK_1 { get; set; }
        public int? BillingServiceFK_2 { get; set; }
        public string ipAddress_1 { get; set; }
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        public string ClientName_1 { get; set; }
        public int? WsNqrRequestFK_1 { get; set; }
        public int? WsNqrRequestFK_2 { get; set; }
        #endif


        public string Search()
        {
            return String.Concat(
              " exec " + SysDataSP + " @XmlBackgroundData='<Data s=\""
              + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "\" t=\""
              + Utils.GetSessionValue(Sessions.SessionID, "-1")
              + (this.EntryID_1 == null ? "" : " and EntryID>=" + Utils.valNull(this.EntryID_1.ToString(), true))
              + (this.EntryID_2 == null ? "" : " and EntryID<=" + Utils.valNull(this.EntryID_2.ToString(), true))
              + (this.DebitBankAccountFK_1 == null ? "" : " and DebitBankAccountFK>=" + Utils.valNull(this.DebitBankAccountFK_1.ToString(), true))
              + (this.DebitBankAccountFK_2 == null ? "" : " and DebitBankAccountFK<=" + Utils.valNull(this.DebitBankAccountFK_2.ToString(), true))
              + (this.CreditBankAccountFK_1 == null ? "" : " and CreditBankAccountFK>=" + Utils.valNull(this.CreditBankAccountFK_1.ToString(), true))
              + (this.CreditBankAccountFK_2 == null ? "" : " and CreditBankAccountFK<=" + Utils.valNull(this.CreditBankAccountFK_2.ToString(), true))
              + (this.ExpectedAmount_1 == null ? "" : " and ExpectedAmount>=" + Utils.valNull(this.ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + (this.ExpectedAmount_2 == null ? "" : " and ExpectedAmount<=" + Utils.valNull(this.ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + (this.ExpectedDate_1 == null ? "" : " and ExpectedDate>=" + Utils.valNull(Utils.ToDateString(this.ExpectedDate_1)))
              + (this.ExpectedDate_2 == null ? "" : " and ExpectedDate<=" + Utils.valNull(Utils.ToDateString(this.ExpectedDate_2)))
              + (this.UniqueDepositReference_1 == null ? "" : " and UniqueDepositReference like '%' + " + Utils.valNull(this.UniqueDepositReference_1, false) + " + '%'")
              + (this.ActualAmount_1 == null ? "" : " and ActualAmount>=" + Utils.valNull(this.ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + (this.ActualAmount_2 == null ? "" : " and ActualAmount<=" + Utils.valNull(this.ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + (this.ActualDate_1 == null ? "" : " and ActualDate>=" + Utils.valNull(Utils.ToDateString(this.ActualDate_1)))
              + (this.ActualDate_2 == null ? "" : " and ActualDate<=" + Utils.valNull(Utils.ToDateString(this.ActualDate_2)))
              + (this.CustomerNarration_1 == null ? "" : " and CustomerNarration like '%' + " + Utils.valNull(this.CustomerNarration_1, false) + " + '%'")
              + (this.BankUniqueReference_1 == null ? "" : " and BankUniqueReference like '%' + " + Utils.valNull(this.BankUniqueReference_1, false) + " + '%'")
              + (this.BankNarration_1 == null ? "" : " and BankNarration like '%' + " + Utils.valNull(this.BankNarration_1, false) + " + '%'")
              + (this.Notes_1 == null ? "" : " and Notes like '%' + " + Utils.valNull(this.Notes_1, false) + " + '%'")
              + (this.IceCheckFK_1 == null ? "" : " and IceCheckFK>=" + Utils.valNull(this.IceCheckFK_1.ToString(), true))
              + (this.IceCheckFK_2 == null ? "" : " and IceCheckFK<=" + Utils.valNull(this.IceCheckFK_2.ToString(), true))
              + (this.BillRef_1 == null ? "" : " and BillRef like '%' + " + Utils.valNull(this.BillRef_1, false) + " + '%'")
              + (this.ObjectsFK_1 == null ? "" : " and ObjectsFK>=" + Utils.valNull(this.ObjectsFK_1.ToString(), true))
              + (this.ObjectsFK_2 == null ? "" : " and ObjectsFK<=" + Utils.valNull(this.ObjectsFK_2.ToString(), true))
              + (this.Eid_1 == null ? "" : " and Eid>=" + Utils.valNull(this.Eid_1.ToString(), true))
              + (this.Eid_2 == null ? "" : " and Eid<=" + Utils.valNull(this.Eid_2.ToString(), true))
              + (this.ValueDate_1 == null ? "" : " and ValueDate>=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1)))
              + (this.ValueDate_2 == null ? "" : " and ValueDate<=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2)))
              + (this.BillItemFK_1 == null ? "" : " and BillItemFK>=" + Utils.valNull(this.BillItemFK_1.ToString(), true))
              + (this.BillItemFK_2 == null ? "" : " and BillItemFK<=" + Utils.valNull(this.BillItemFK_2.ToString(), true))
              + (this.CustomerData_1 == null ? "" : " and CustomerData like '%' + " + Utils.valNull(this.CustomerData_1, false) + " + '%'")
              + (this.BillingServiceFK_1 == null ? "" : " and BillingServiceFK>=" + Utils.valNull(this.BillingServiceFK_1.ToString(), true))
              + (this.BillingServiceFK_2 == null ? "" : " and BillingServiceFK<=" + Utils.valNull(this.BillingServiceFK_2.ToString(), true))
              + (this.ipAddress_1 == null ? "" : " and ipAddress like '%' + " + Utils.valNull(this.ipAddress_1, false) + " + '%'")
              + (this.InvoiceFK_1 == null ? "" : " and InvoiceFK>=" + Utils.valNull(this.InvoiceFK_1.ToString(), true))
              + (this.InvoiceFK_2 == null ? "" : " and InvoiceFK<=" + Utils.valNull(this.InvoiceFK_2.ToString(), true))
              + (this.ClientName_1 == null ? "" : " and ClientName like '%' + " + Utils.valNull(this.ClientName_1, false) + " + '%'")
              + (this.WsNqrRequestFK_1 == null ? "" : " and WsNqrRequestFK>=" + Utils.valNull(this.WsNqrRequestFK_1.ToString(), true))
              + (this.WsNqrRequestFK_2 == null ? "" : " and WsNqrRequestFK<=" + Utils.valNull(this.WsNqrRequestFK_2.ToString(), true)));
        }


        public int? RowOrderId { get; set; }

    }
}
