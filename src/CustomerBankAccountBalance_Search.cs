using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccountBalance_Search
    {
        #if REPEAT // built in CustomerBankAccountBalance_Search.Criteria.cs
        string SysDataSP = "SYS_DATA_SCHEMA";
        #endif

        #if REPEAT // built in CustomerBankAccountBalance_Search.Criteria.cs
        public string Search()
        {
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "" ) +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "" ) +
                (CustomerBankAccountFK_1.HasValue ? ", @CustomerBankAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "" ) +
                (CustomerBankAccountFK_2.HasValue ? ", @CustomerBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "" ) +
                (pYear_1.HasValue ? ", @pYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true) : "" ) +
                (pYear_2.HasValue ? ", @pYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true) : "" ) +
                (pMonth_1.HasValue ? ", @pMonth_1 = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true) : "" ) +
                (pMonth_2.HasValue ? ", @pMonth_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true) : "" ) +
                (OpeningBalance_1.HasValue ? ", @OpeningBalance_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (OpeningBalance_2.HasValue ? ", @OpeningBalance_2 = " + ErpWeb.Services.MyCode.Utils.valNull(OpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (ClosingBalance_1.HasValue ? ", @ClosingBalance_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (ClosingBalance_2.HasValue ? ", @ClosingBalance_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (LastIceDate_1.HasValue ? ", @LastIceDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastIceDate_1)) : "" ) +
                (LastIceDate_2.HasValue ? ", @LastIceDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastIceDate_2)) : "" );
        }
        #endif

        #if REPEAT // built in CustomerBankAccountBalance_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? pYear_1 { get; set; }
        public int? pYear_2 { get; set; }
        public int? pMonth_1 { get; set; }
        public int? pMonth_2 { get; set; }
        public decimal? OpeningBalance_1 { get; set; }
        public decimal? OpeningBalance_2 { get; set; }
        public decimal? ClosingBalance_1 { get; set; }
        public decimal? ClosingBalance_2 { get; set; }
        public DateTime? LastIceDate_1 { get; set; }
        public DateTime? LastIceDate_2 { get; set; }
        #endif
    }
}
