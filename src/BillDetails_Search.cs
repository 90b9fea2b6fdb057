using System;
namespace ErpWeb.Services.Models
{
    public partial class BillDetails_Search
    {
        #region Constructor

        #if REPEAT // built in BillDetails_Search.Criteria.cs
        public string Search()
        {
            return
                A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!BillHeaderFK_1.HasValue ? "" : A.OTWB.B(281303) + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true)) + (!BillHeaderFK_2.HasValue ? "" : A.OTWB.B(281344) + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true)) +
                (!Amount_1.HasValue ? "" : A.OTWB.B(26928) + ErpWeb.Services.MyCode.Utils.valNull(Amount_1.ToString(), true)) + (!Amount_2.HasValue ? "" : A.OTWB.B(26957) + ErpWeb.Services.MyCode.Utils.valNull(Amount_2.ToString(), true)) +
                (!CurrencyFK_1.HasValue ? "" : A.OTWB.B(190519) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : A.OTWB.B(190556) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
                (!DueDate_1.HasValue ? "" : A.OTWB.B(192125) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1))) + (!DueDate_2.HasValue ? "" : A.OTWB.B(192156) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2))) +
                (!BillItemFK_1.HasValue ? "" : A.OTWB.B(16731) + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true)) + (!BillItemFK_2.HasValue ? "" : A.OTWB.B(16768) + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true)) +
                (!BilledPropertyItemFK_1.HasValue ? "" : A.OTWB.B(300305) + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyItemFK_1.ToString(), true)) + (!BilledPropertyItemFK_2.HasValue ? "" : A.OTWB.B(300362) + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyItemFK_2.ToString(), true)) +
                (!BilledVehicleItemFK_1.HasValue ? "" : A.OTWB.B(300419) + ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleItemFK_1.ToString(), true)) + (!BilledVehicleItemFK_2.HasValue ? "" : A.OTWB.B(300474) + ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleItemFK_2.ToString(), true)) +
                (!BilledCustomerItemFK_1.HasValue ? "" : A.OTWB.B(300529) + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerItemFK_1.ToString(), true)) + (!BilledCustomerItemFK_2.HasValue ? "" : A.OTWB.B(300586) + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerItemFK_2.ToString(), true)) +
                (!BilledStockItemFK_1.HasValue ? "" : A.OTWB.B(300643) + ErpWeb.Services.MyCode.Utils.valNull(BilledStockItemFK_1.ToString(), true)) + (!BilledStockItemFK_2.HasValue ? "" : A.OTWB.B(300694) + ErpWeb.Services.MyCode.Utils.valNull(BilledStockItemFK_2.ToString(), true)) +
                (!BilledItemUnits_1.HasValue ? "" : A.OTWB.B(300745) + ErpWeb.Services.MyCode.Utils.valNull(BilledItemUnits_1.ToString(), true)) + (!BilledItemUnits_2.HasValue ? "" : A.OTWB.B(300792) + ErpWeb.Services.MyCode.Utils.valNull(BilledItemUnits_2.ToString(), true)) +
                (!SourceFK_1.HasValue ? "" : A.OTWB.B(300839) + ErpWeb.Services.MyCode.Utils.valNull(SourceFK_1.ToString(), true)) + (!SourceFK_2.HasValue ? "" : A.OTWB.B(300872) + ErpWeb.Services.MyCode.Utils.valNull(SourceFK_2.ToString(), true)) +
                ((WebGUID_1) == null ? "" : A.OTWB.B(300905) + ErpWeb.Services.MyCode.Utils.valNull(WebGUID_1, false)) + (!PostingChartFK_1.HasValue ? "" : A.OTWB.B(17413) + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) + (!PostingChartFK_2.HasValue ? "" : A.OTWB.B(17458) + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) +
                ((Notes_1) == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
                (!BilledMeterItemFK_1.HasValue ? "" : A.OTWB.B(300936) + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterItemFK_1.ToString(), true)) + (!BilledMeterItemFK_2.HasValue ? "" : A.OTWB.B(300987) + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterItemFK_2.ToString(), true)) +
                (!ObjectsFK_1.HasValue ? "" : A.OTWB.B(257590) + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_1.ToString(), true)) + (!ObjectsFK_2.HasValue ? "" : A.OTWB.B(257625) + ErpWeb.Services.MyCode.Utils.valNull(ObjectsFK_2.ToString(), true)) +
                (!BillCount_1.HasValue ? "" : A.OTWB.B(301038) + ErpWeb.Services.MyCode.Utils.valNull(BillCount_1.ToString(), true)) + (!BillCount_2.HasValue ? "" : A.OTWB.B(301073) + ErpWeb.Services.MyCode.Utils.valNull(BillCount_2.ToString(), true)) +
                (!Eid_1.HasValue ? "" : A.OTWB.B(301108) + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(), true)) + (!Eid_2.HasValue ? "" : A.OTWB.B(301131) + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(), true));
        }
        public BillDetails_Search() { }
        #endif

        #endregion
        private int? _EntryID_1;

        private int? _BillHeaderFK_1;

        private decimal? _Amount_1;

        private int? _CurrencyFK_1;

        private DateTime? _DueDate_1;

        private int? _BillItemFK_1;

        private int? _BilledPropertyItemFK_1;

        private int? _BilledVehicleItemFK_1;

        private int? _BilledCustomerItemFK_1;

        private int? _BilledStockItemFK_1;

        private int? _BilledItemUnits_1;

        private int? _SourceFK_1;

        private string _WebGUID_1;

        private int? _PostingChartFK_1;

        private string _Notes_1;

        private int? _BilledMeterItemFK_1;

        private int? _ObjectsFK_1;

        private int? _BillCount_1;

        private int? _Eid_1;

        private int? _EntryID_2;

        private int? _BillHeaderFK_2;

        private decimal? _Amount_2;

        private int? _CurrencyFK_2;

        private DateTime? _DueDate_2;

        private int? _BillItemFK_2;

        private int? _BilledPropertyItemFK_2;

        private int? _BilledVehicleItemFK_2;

        private int? _BilledCustomerItemFK_2;

        private int? _BilledStockItemFK_2;

        private int? _BilledItemUnits_2;

        private int? _SourceFK_2;

        private string _WebGUID_2;

        private int? _PostingChartFK_2;

        private string _Notes_2;

        private int? _BilledMeterItemFK_2;

        private int? _ObjectsFK_2;

        private int? _BillCount_2;

        private int? _Eid_2;

        private string _SysDataSP = A.OTWB.B(300270);
    }
}
