using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each field has a _1 and a _2 variant, sent as a pair. A null value leaves its parameter out
    /// entirely, and SysDataSP is always the first segment.
    /// </summary>
    public partial class CorporateShareholders_Search
    {
        #if REPEAT // built in CorporateShareholders_Search.Criteria.cs
        string SysDataSP = "tbCorporateShareholders" ;
        #endif

        #if REPEAT // built in CorporateShareholders_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? Shareholder_1 { get; set; }
        public int? Shareholder_2 { get; set; }
        public int? HoldingQuantity_1 { get; set; }
        public int? HoldingQuantity_2 { get; set; }
        public decimal? HoldingPercent_1 { get; set; }
        public decimal? HoldingPercent_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif


        #if REPEAT // built in CorporateShareholders_Search.Criteria.cs
        public string Search()
        {
            // Only non-null bounds are appended, each prefixed with "&", so an all-null search
            // reduces to the table name and session values. Numbers are formatted in the current
            // culture and passed to valNull with true. Dates go through ToDateString and are
            // passed to valNull without that argument. Notes_1 is passed with false. Notes_2 is
            // never added to the string.
            return "?" + SysDataSP + "&" + "UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + (this.EntryID_1==null ? "" : "&EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + (this.EntryID_2==null ? "" : "&EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) + (this.CorporateFK_1==null ? "" : "&CorporateFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.CorporateFK_1.ToString(),true)) + (this.CorporateFK_2==null ? "" : "&CorporateFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.CorporateFK_2.ToString(),true)) + (this.Shareholder_1==null ? "" : "&Shareholder_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.Shareholder_1.ToString(),true)) + (this.Shareholder_2==null ? "" : "&Shareholder_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.Shareholder_2.ToString(),true)) + (this.HoldingQuantity_1==null ? "" : "&HoldingQuantity_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.HoldingQuantity_1.ToString(),true)) + (this.HoldingQuantity_2==null ? "" : "&HoldingQuantity_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.HoldingQuantity_2.ToString(),true)) + (this.HoldingPercent_1==null ? "" : "&HoldingPercent_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.HoldingPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + (this.HoldingPercent_2==null ? "" : "&HoldingPercent_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.HoldingPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + (this.DateStarted_1==null ? "" : "&DateStarted_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1))) + (this.DateStarted_2==null ? "" : "&DateStarted_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2))) + (this.DateStopped_1==null ? "" : "&DateStopped_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_1))) + (this.DateStopped_2==null ? "" : "&DateStopped_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_2))) + (this.Notes_1==null ? "" : "&Notes_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1,false));
        }
        #endif
    }
}
