using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class TaxRate_Search
    {
        string _SQL = "";

        public TaxRate_Search()
        {
        }

        #if REPEAT // built in TaxRate.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? TaxTypeFK_1 { get; set; }
        public int? TaxAuthorityFK_1 { get; set; }
        public decimal? AppliedRate_1 { get; set; }
        public short? StartYear_1 { get; set; }
        public byte? StartMonth_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxTypeFK_2 { get; set; }
        public int? TaxAuthorityFK_2 { get; set; }
        public decimal? AppliedRate_2 { get; set; }
        public short? StartYear_2 { get; set; }
        public byte? StartMonth_2 { get; set; }
        #endif

        public string Search()
        {
            string sSQL = "";
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
            (EntryID_1 != null ? ", @EntryID" + "=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
            (EntryID_2 != null ? ", @EntryID2" + "=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
            (TaxTypeFK_1 != null ? ", @TaxTypeFK" + "=" + MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true) + "" : "") +
            (TaxTypeFK_2 != null ? ", @TaxTypeFK2" + "=" + MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true) + "" : "") +
            (TaxAuthorityFK_1 != null ? ", @TaxAuthorityFK" + "=" + MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true) + "" : "") +
            (TaxAuthorityFK_2 != null ? ", @TaxAuthorityFK2" + "=" + MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true) + "" : "") +
            (AppliedRate_1 != null ? ", @AppliedRate" + "=" + MyCode.Utils.valNull(AppliedRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "") +
            (AppliedRate_2 != null ? ", @AppliedRate2" + "=" + MyCode.Utils.valNull(AppliedRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "") +
            (StartYear_1 != null ? ", @StartYear" + "=" + MyCode.Utils.valNull(StartYear_1.ToString(), true) + "" : "") +
            (StartYear_2 != null ? ", @StartYear2" + "=" + MyCode.Utils.valNull(StartYear_2.ToString(), true) + "" : "") +
            (StartMonth_1 != null ? ", @StartMonth" + "=" + MyCode.Utils.valNull(StartMonth_1.ToString(), true) + "" : "") +
            (StartMonth_2 != null ? ", @StartMonth2" + "=" + MyCode.Utils.valNull(StartMonth_2.ToString(), true) + "" : "");

            return sSQL;
        }

    }
}
