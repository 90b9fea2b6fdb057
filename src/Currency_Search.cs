using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Currency_Search
    {
        #if REPEAT // built in Currency_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string Code_1 { get; set; }
        public string CurrencyMajor_1 { get; set; }
        public string CurrencyMinor_1 { get; set; }
        public string CurrencyMajorSymbol_1 { get; set; }
        public string CurrencyMinorSymbol_1 { get; set; }
        public string CurrencyName_1 { get; set; }
        public string CurrencyMajorNameLong_1 { get; set; }
        public string CurrencyMajorNameShort_1 { get; set; }
        public string CurrencyMinorNameLong_1 { get; set; }
        public string CurrencyMinorNameShort_1 { get; set; }
        public int? AddressCountryFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Code_2 { get; set; }
        public string CurrencyMajor_2 { get; set; }
        public string CurrencyMinor_2 { get; set; }
        public string CurrencyMajorSymbol_2 { get; set; }
        public string CurrencyMinorSymbol_2 { get; set; }
        public string CurrencyName_2 { get; set; }
        public string CurrencyMajorNameLong_2 { get; set; }
        public string CurrencyMajorNameShort_2 { get; set; }
        public string CurrencyMinorNameLong_2 { get; set; }
        public string CurrencyMinorNameShort_2 { get; set; }
        public int? AddressCountryFK_2 { get; set; }
        #endif
        
        #if REPEAT // built in Currency_Search.Criteria.cs
        string SysDataSP = "Currency_Search";
        #endif

        public string Search()
        {
            return
                "[" + SysDataSP + "]" +
                " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyName_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(Code_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMajor_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMinor_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMajorSymbol_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMinorSymbol_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMajorNameLong_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMajorNameShort_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMinorNameLong_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyMinorNameShort_1, false) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_1?.ToString(), true) +
                ", " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_2?.ToString(), true);


        }
    }
}
