using System.Globalization;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class JobTransportFare_Search
    {
        public JobTransportFare_Search() { }
            #if REPEAT // built in JobTransportFare_Search.Criteria.cs
            public string SysDataSP { private get; set; } = "sp_dbJobTransportFare_All";
            #endif

        #region scalar properties
        #if REPEAT // built in JobTransportFare_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? TransportModeFK_1 { get; set; }
        public int? StartLocationFK_1 { get; set; }
        public int? EndLocationFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public string Reference_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? TransportModeFK_2 { get; set; }
        public int? StartLocationFK_2 { get; set; }
        public int? EndLocationFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endif
        #endregion

        #region Search = " SearchString" ;
        public string Search()
        {
            return $@" exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + (!EntryID_1.HasValue ? "" :$", @EntryID_1={Utils.valNull(EntryID_1.ToString(),true)}")
                + (!EntryID_2.HasValue ? "" :$", @EntryID_2={Utils.valNull(EntryID_2.ToString(),true)}")
                + (!JobFK_1.HasValue ? "" :$", @JobFK_1={Utils.valNull(JobFK_1.ToString(),true)}")
                + (!JobFK_2.HasValue ? "" :$", @JobFK_2={Utils.valNull(JobFK_2.ToString(),true)}")
                + (!NoncorporateFK_1.HasValue ? "" :$", @NoncorporateFK_1={Utils.valNull(NoncorporateFK_1.ToString(),true)}")
                + (!NoncorporateFK_2.HasValue ? "" :$", @NoncorporateFK_2={Utils.valNull(NoncorporateFK_2.ToString(),true)}")
                + (!TransportModeFK_1.HasValue ? "" :$", @TransportModeFK_1={Utils.valNull(TransportModeFK_1.ToString(),true)}")
                + (!TransportModeFK_2.HasValue ? "" :$", @TransportModeFK_2={Utils.valNull(TransportModeFK_2.ToString(),true)}")
                + (!StartLocationFK_1.HasValue ? "" :$", @StartLocationFK_1={Utils.valNull(StartLocationFK_1.ToString(),true)}")
                + (!StartLocationFK_2.HasValue ? "" :$", @StartLocationFK_2={Utils.valNull(StartLocationFK_2.ToString(),true)}")
                + (!EndLocationFK_1.HasValue ? "" :$", @EndLocationFK_1={Utils.valNull(EndLocationFK_1.ToString(),true)}")
                + (!EndLocationFK_2.HasValue ? "" :$", @EndLocationFK_2={Utils.valNull(EndLocationFK_2.ToString(),true)}")
                + (!Amount_1.HasValue ? "" :$", @Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}")
                + (!Amount_2.HasValue ? "" :$", @Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}")
                + (!CurrencyFK_1.HasValue ? "" :$", @CurrencyFK_1={Utils.valNull(CurrencyFK_1.ToString(),true)}")
                + (!CurrencyFK_2.HasValue ? "" :$", @CurrencyFK_2={Utils.valNull(CurrencyFK_2.ToString(),true)}")
                + (!TransDate_1.HasValue ? "" :$", @TransDate_1={Utils.valNull(Utils.ToDateString(TransDate_1))}")
                + (!TransDate_2.HasValue ? "" :$", @TransDate_2={Utils.valNull(Utils.ToDateString(TransDate_2))}")
                + (Reference_1 == null ? "" :$", @Reference_1={Utils.valNull(Reference_1,false)}")
                + (Notes_1 == null ? "" :$", @Notes_1={Utils.valNull(Notes_1,false)}")
                + (!CostAllocation_1.HasValue ? "" :$", @CostAllocation_1={Utils.valNull(CostAllocation_1.ToString(),true)}")
                + (!CostAllocation_2.HasValue ? "" :$", @CostAllocation_2={Utils.valNull(CostAllocation_2.ToString(),true)}")
                + (!ItemCount_1.HasValue ? "" :$", @ItemCount_1={Utils.valNull(ItemCount_1.ToString(),true)}")
                + (!ItemCount_2.HasValue ? "" :$", @ItemCount_2={Utils.valNull(ItemCount_2.ToString(),true)}")
            ;
        }
        #endregion
    }
}
