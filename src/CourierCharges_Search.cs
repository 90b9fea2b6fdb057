namespace ErpWeb.Services.Models {

    public partial class CourierCharges_Search
    {
        string _sysDataSP = global::A.OTWB.B(220456);

        #if REPEAT // built in CourierCharges_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        #if REPEAT // built in CourierCharges_Search.Criteria.cs
        public string Search( ) {
            return  global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                ( !EntryID_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull ( EntryID_1.ToString ( ), true ) ) +
                ( !EntryID_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull ( EntryID_2.ToString ( ), true ) ) +
                ( !FromFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220497) + ErpWeb.Services.MyCode.Utils.valNull ( FromFK_1.ToString ( ), true ) ) +
                ( !FromFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220526) + ErpWeb.Services.MyCode.Utils.valNull ( FromFK_2.ToString ( ), true ) ) +
                ( !ToFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220555) + ErpWeb.Services.MyCode.Utils.valNull ( ToFK_1.ToString ( ), true ) ) +
                ( !ToFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220580) + ErpWeb.Services.MyCode.Utils.valNull ( ToFK_2.ToString ( ), true ) ) +
                ( !PackageTypeFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(213229) + ErpWeb.Services.MyCode.Utils.valNull ( PackageTypeFK_1.ToString ( ), true ) ) +
                ( !PackageTypeFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(213272) + ErpWeb.Services.MyCode.Utils.valNull ( PackageTypeFK_2.ToString ( ), true ) ) +
                ( !PackageVolumeCm3_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(215429) + ErpWeb.Services.MyCode.Utils.valNull ( PackageVolumeCm3_1.ToString ( ), true ) ) +
                ( !PackageVolumeCm3_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(215478) + ErpWeb.Services.MyCode.Utils.valNull ( PackageVolumeCm3_2.ToString ( ), true ) ) +
                ( !WeightRangeFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(215197) + ErpWeb.Services.MyCode.Utils.valNull ( WeightRangeFK_1.ToString ( ), true ) ) +
                ( !WeightRangeFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(215240) + ErpWeb.Services.MyCode.Utils.valNull ( WeightRangeFK_2.ToString ( ), true ) ) +
                ( !DateStopped_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(178360) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) ) +
                ( !DateStopped_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(178399) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) ) +
                ( !DeliveryFee_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(213344) + ErpWeb.Services.MyCode.Utils.valNull ( DeliveryFee_1.ToString ( ), true ) ) +
                ( !DeliveryFee_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(213383) + ErpWeb.Services.MyCode.Utils.valNull ( DeliveryFee_2.ToString ( ), true ) ) +
                ( !CurrencyFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(190519) + ErpWeb.Services.MyCode.Utils.valNull ( CurrencyFK_1.ToString ( ), true ) ) +
                ( !CurrencyFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(190556) + ErpWeb.Services.MyCode.Utils.valNull ( CurrencyFK_2.ToString ( ), true ) ) +
                ( ( Notes_1 == null ? global::A.OTWB.B(173) : global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull ( Notes_1 ) ) ) +
                ( !CourierServiceTypeFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220605) + ErpWeb.Services.MyCode.Utils.valNull ( CourierServiceTypeFK_1.ToString ( ), true ) ) +
                ( !CourierServiceTypeFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(220662) + ErpWeb.Services.MyCode.Utils.valNull ( CourierServiceTypeFK_2.ToString ( ), true ) ) +
                ( !CourierCustomerFK_1.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(206188) + ErpWeb.Services.MyCode.Utils.valNull ( CourierCustomerFK_1.ToString ( ), true ) ) +
                ( !CourierCustomerFK_2.HasValue ? global::A.OTWB.B(173) : global::A.OTWB.B(206239) + ErpWeb.Services.MyCode.Utils.valNull ( CourierCustomerFK_2.ToString ( ), true ) );
        }
        #endif
    }

}
