using System.Globalization;
using System.Data.Sql;
using System.Web.Mvc;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BilledPreviousYearsArrears_Search
	{
        #if REPEAT // built in BilledPreviousYearsArrears_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? BillItemFK_1 { get; set; }
        public int? BillItemFK_2 { get; set; }
        public short? pYear_1 { get; set; }
        public short? pYear_2 { get; set; }
        public byte? pMonth_1 { get; set; }
        public byte? pMonth_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? BilledPropertyFK_1 { get; set; }
        public int? BilledPropertyFK_2 { get; set; }
        public int? BilledMeterFK_1 { get; set; }
        public int? BilledMeterFK_2 { get; set; }
        public int? BilledVehicleFK_1 { get; set; }
        public int? BilledVehicleFK_2 { get; set; }
        public int? BilledCustomerFK_1 { get; set; }
        public int? BilledCustomerFK_2 { get; set; }
        public string WebGUID_1 { get; set; }
        public string WebGUID_2 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        public int? BillHeaderFK_1 { get; set; }
        public int? BillHeaderFK_2 { get; set; }
        #endif


        private string _System;
		#if REPEAT // built in BilledPreviousYearsArrears_Search.Criteria.cs
		public string SysDataSP { private get { return _System; } set { _System = value; } }
		#endif

		public string Search()
		{
			return "EXEC " + SysDataSP + ".sp_BilledPreviousYearsArrears_Search"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))

                + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
                + (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
                + (BillItemFK_1 == null ? "" : ",@BillItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true))
                + (BillItemFK_2 == null ? "" : ",@BillItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true))
                + (pYear_1 == null ? "" : ",@pYear_1=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true))
                + (pYear_2 == null ? "" : ",@pYear_2=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true))
                + (pMonth_1 == null ? "" : ",@pMonth_1=" + ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true))
                + (pMonth_2 == null ? "" : ",@pMonth_2=" + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true))
                + (Amount_1 == null ? "" : ",@Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ",@Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                + (BilledPropertyFK_1 == null ? "" : ",@BilledPropertyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true))
                + (BilledPropertyFK_2 == null ? "" : ",@BilledPropertyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true))
                + (BilledMeterFK_1 == null ? "" : ",@BilledMeterFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterFK_1.ToString(), true))
                + (BilledMeterFK_2 == null ? "" : ",@BilledMeterFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterFK_2.ToString(), true))
                + (BilledVehicleFK_1 == null ? "" : ",@BilledVehicleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleFK_1.ToString(), true))
                + (BilledVehicleFK_2 == null ? "" : ",@BilledVehicleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleFK_2.ToString(), true))
                + (BilledCustomerFK_1 == null ? "" : ",@BilledCustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerFK_1.ToString(), true))
                + (BilledCustomerFK_2 == null ? "" : ",@BilledCustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerFK_2.ToString(), true))
                + (WebGUID_1 == null ? "" : ",@WebGUID_1=" + ErpWeb.Services.MyCode.Utils.valNull(WebGUID_1, false))
                + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true))
                + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true))
                + (BillHeaderFK_1 == null ? "" : ",@BillHeaderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true))
                + (BillHeaderFK_2 == null ? "" : ",@BillHeaderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true))
                ;
		}
	}
}
