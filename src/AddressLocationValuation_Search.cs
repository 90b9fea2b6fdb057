using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocationValuation_Search
    {
        #region search override

        #if REPEAT // built in AddressLocationValuation_Search.Criteria.cs
        public string SysDataSP { private get; set; } = global::A.OTWB.B(246616);
        #endif
        public string Search()
        {
            return
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                 + (!EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                + (!AddressLocationFK_1.HasValue ? "" : global::A.OTWB.B(243792) + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (!AddressLocationFK_2.HasValue ? "" : global::A.OTWB.B(243843) + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (!ValuationYear_1.HasValue ? "" : global::A.OTWB.B(246677) + Utils.valNull(ValuationYear_1.ToString(), true))
                + (!ValuationYear_2.HasValue ? "" : global::A.OTWB.B(246720) + Utils.valNull(ValuationYear_2.ToString(), true))
                + (!AvgLandRentPerSquareMeter_1.HasValue ? "" : global::A.OTWB.B(246763) + Utils.valNull(AvgLandRentPerSquareMeter_1.ToString(), true))
                + (!AvgLandRentPerSquareMeter_2.HasValue ? "" : global::A.OTWB.B(246830) + Utils.valNull(AvgLandRentPerSquareMeter_2.ToString(), true))
                + (!AvgLandSalesPricePerSquareMeter_1.HasValue ? "" : global::A.OTWB.B(246897) + Utils.valNull(AvgLandSalesPricePerSquareMeter_1.ToString(), true))
                + (!AvgLandSalesPricePerSquareMeter_2.HasValue ? "" : global::A.OTWB.B(246976) + Utils.valNull(AvgLandSalesPricePerSquareMeter_2.ToString(), true))
                + (!AvgPropertyRentPerSquareMeter_1.HasValue ? "" : global::A.OTWB.B(247055) + Utils.valNull(AvgPropertyRentPerSquareMeter_1.ToString(), true))
                + (!AvgPropertyRentPerSquareMeter_2.HasValue ? "" : global::A.OTWB.B(247130) + Utils.valNull(AvgPropertyRentPerSquareMeter_2.ToString(), true))
                + (!AvgPropertySalesPricePerSquareMeter_1.HasValue ? "" : global::A.OTWB.B(247205) + Utils.valNull(AvgPropertySalesPricePerSquareMeter_1.ToString(), true))
                + (!AvgPropertySalesPricePerSquareMeter_2.HasValue ? "" : global::A.OTWB.B(247292) + Utils.valNull(AvgPropertySalesPricePerSquareMeter_2.ToString(), true))
                ;
        }

        #endregion

        #region Plain Old C# Object

        #if REPEAT // built in AddressLocationValuation_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public short? ValuationYear_1 { get; set; }
        public short? ValuationYear_2 { get; set; }
        public decimal? AvgLandRentPerSquareMeter_1 { get; set; }
        public decimal? AvgLandRentPerSquareMeter_2 { get; set; }
        public decimal? AvgLandSalesPricePerSquareMeter_1 { get; set; }
        public decimal? AvgLandSalesPricePerSquareMeter_2 { get; set; }
        public decimal? AvgPropertyRentPerSquareMeter_1 { get; set; }
        public decimal? AvgPropertyRentPerSquareMeter_2 { get; set; }
        public decimal? AvgPropertySalesPricePerSquareMeter_1 { get; set; }
        public decimal? AvgPropertySalesPricePerSquareMeter_2 { get; set; }
        #endif

        #endregion
    }
}
