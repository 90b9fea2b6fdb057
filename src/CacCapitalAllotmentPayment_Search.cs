using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacCapitalAllotmentPayment_Search
    {
        #region ****** DECLARATIONS ******
        #endregion

        #region ****** CONSTRUCTOR ******
        public CacCapitalAllotmentPayment_Search()
        {
        }    
        #endregion

        #region ****** PROPERTIES ******
        #if REPEAT // built in CacCapitalAllotmentPayment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? CacCapitalAllotmentFK_1 { get; set; }
        public DateTime? DatePaid_1 { get; set; }
        public int? QuantityPaidFor_1 { get; set; }
        public decimal? AmountPaid_1 { get; set; }
        public string PaymentRef_1 { get; set; }
        public bool? IsPaidInKind_1 { get; set; }
        public string NotesOnConsideration_1 { get; set; }
        public int? SourceOfCapital_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CacCapitalAllotmentFK_2 { get; set; }
        public DateTime? DatePaid_2 { get; set; }
        public int? QuantityPaidFor_2 { get; set; }
        public decimal? AmountPaid_2 { get; set; }
        public string PaymentRef_2 { get; set; }
        public bool? IsPaidInKind_2 { get; set; }
        public string NotesOnConsideration_2 { get; set; }
        public int? SourceOfCapital_2 { get; set; }
        #endif
        #endregion

        #region ****** FUNCTIONS ******
        #if REPEAT // built in CacCapitalAllotmentPayment_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sysdata." + nameof(CacCapitalAllotmentPayment);
        #endif

        #region **** Search ****
        #if REPEAT // built in CacCapitalAllotmentPayment_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (CacCapitalAllotmentFK_1 == null ? "" : ", @CacCapitalAllotmentFK_1 = " + Utils.valNull(CacCapitalAllotmentFK_1.ToString(), true))
                + (CacCapitalAllotmentFK_2 == null ? "" : ", @CacCapitalAllotmentFK_2 = " + Utils.valNull(CacCapitalAllotmentFK_2.ToString(), true))
                + (DatePaid_1 == null ? "" : ", @DatePaid_1 = " + Utils.valNull(Utils.ToDateString(DatePaid_1)))
                + (DatePaid_2 == null ? "" : ", @DatePaid_2 = " + Utils.valNull(Utils.ToDateString(DatePaid_2)))
                + (QuantityPaidFor_1 == null ? "" : ", @QuantityPaidFor_1 = " + Utils.valNull(QuantityPaidFor_1.ToString(), true))
                + (QuantityPaidFor_2 == null ? "" : ", @QuantityPaidFor_2 = " + Utils.valNull(QuantityPaidFor_2.ToString(), true))
                + (AmountPaid_1 == null ? "" : ", @AmountPaid_1 = " + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AmountPaid_2 == null ? "" : ", @AmountPaid_2 = " + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentRef_1 == null ? "" : ", @PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false))
                + (IsPaidInKind_1 == null ? "" : ", @IsPaidInKind_1 = " + Utils.valNull(IsPaidInKind_1.ToString(), true))
                + (NotesOnConsideration_1 == null ? "" : ", @NotesOnConsideration_1 = " + Utils.valNull(NotesOnConsideration_1, false))
                + (SourceOfCapital_1 == null ? "" : ", @SourceOfCapital_1 = " + Utils.valNull(SourceOfCapital_1.ToString(), true))
                + (SourceOfCapital_2 == null ? "" : ", @SourceOfCapital_2 = " + Utils.valNull(SourceOfCapital_2.ToString(), true))
                ;
        }
        #endif
        #endregion
        #endregion
    }
}
