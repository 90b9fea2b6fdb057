using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    public partial class WhtCollection_Search
    {
        #region ++ SysData ++

        private string SysDataSP_ = "";
        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        #endif
        #endregion ++ SysData ++

        #region ++ Properties ++
        // ++ Field properties ++

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CollectedBy_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CollectedBy_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CollectedFrom_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CollectedFrom_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public DateTime? DateCollected_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public DateTime? DateCollected_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? TransCount_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? TransCount_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CurrencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? CurrencyFK_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? WhtAmount_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? WhtAmount_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? PrincipalAmount_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? PrincipalAmount_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? TransactionAmount_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public decimal? TransactionAmount_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? TransactionSourceFK_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? TransactionSourceFK_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? WhtRemittanceFK_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public int? WhtRemittanceFK_2 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in WhtCollection_Search.Criteria.cs
        public string Notes_2 { get; set; }
        #endif
        
        // ++ End Properties ++

        #endregion ++ Properties ++
        #region Search
        public string Search()
        {
            return "EXEC " + SysDataSP + " \"Request\": \"ALL\", \"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", \"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                                                                                                (EntryID_1 == null ? "" : ", \"EntryID_1\": " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
    (EntryID_2 == null ? "" : ", \"EntryID_2\": " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
    (CollectedBy_1 == null ? "" : ", \"CollectedBy_1\": " + ErpWeb.Services.MyCode.Utils.valNull(CollectedBy_1.ToString(), true)) +
    (CollectedBy_2 == null ? "" : ", \"CollectedBy_2\": " + ErpWeb.Services.MyCode.Utils.valNull(CollectedBy_2.ToString(), true)) +
    (CollectedFrom_1 == null ? "" : ", \"CollectedFrom_1\": " + ErpWeb.Services.MyCode.Utils.valNull(CollectedFrom_1.ToString(), true)) +
    (CollectedFrom_2 == null ? "" : ", \"CollectedFrom_2\": " + ErpWeb.Services.MyCode.Utils.valNull(CollectedFrom_2.ToString(), true)) +
    (DateCollected_1 == null ? "" : ", \"DateCollected_1\": " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCollected_1))) +
    (DateCollected_2 == null ? "" : ", \"DateCollected_2\": " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCollected_2))) +
    (TransCount_1 == null ? "" : ", \"TransCount_1\": " + ErpWeb.Services.MyCode.Utils.valNull(TransCount_1.ToString(), true)) +
    (TransCount_2 == null ? "" : ", \"TransCount_2\": " + ErpWeb.Services.MyCode.Utils.valNull(TransCount_2.ToString(), true)) +
    (CurrencyFK_1 == null ? "" : ", \"CurrencyFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
    (CurrencyFK_2 == null ? "" : ", \"CurrencyFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
    (WhtAmount_1 == null ? "" : ", \"WhtAmount_1\": " + ErpWeb.Services.MyCode.Utils.valNull(WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (WhtAmount_2 == null ? "" : ", \"WhtAmount_2\": " + ErpWeb.Services.MyCode.Utils.valNull(WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (PrincipalAmount_1 == null ? "" : ", \"PrincipalAmount_1\": " + ErpWeb.Services.MyCode.Utils.valNull(PrincipalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (PrincipalAmount_2 == null ? "" : ", \"PrincipalAmount_2\": " + ErpWeb.Services.MyCode.Utils.valNull(PrincipalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (TransactionAmount_1 == null ? "" : ", \"TransactionAmount_1\": " + ErpWeb.Services.MyCode.Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (TransactionAmount_2 == null ? "" : ", \"TransactionAmount_2\": " + ErpWeb.Services.MyCode.Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
    (TransactionSourceFK_1 == null ? "" : ", \"TransactionSourceFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(TransactionSourceFK_1.ToString(), true)) +
    (TransactionSourceFK_2 == null ? "" : ", \"TransactionSourceFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(TransactionSourceFK_2.ToString(), true)) +
    (WhtRemittanceFK_1 == null ? "" : ", \"WhtRemittanceFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(WhtRemittanceFK_1.ToString(), true)) +
    (WhtRemittanceFK_2 == null ? "" : ", \"WhtRemittanceFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(WhtRemittanceFK_2.ToString(), true)) +
    (Notes_1 == null ? "" : ", \"Notes_1\": " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
                                                                                                ""
                                    ;
}
        #endregion Search
    }
}
